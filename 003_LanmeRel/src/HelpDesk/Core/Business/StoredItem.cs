/*
 * Persists a pair of a Guid type key and a string value in the ItemConfigurationAdministrator
 * table. There are no validation rules, and UniqueText is empty, so records are told apart only by
 * their stored fields.
 */
using System;
using HelpDeskApplication = LanmeRel.Core.Business.BusinessApplication;
using Table = LanmeRel.Core.Data.MapTable;
using ValidationResult = LanmeRel.Core.Business.IValidation;

namespace LanmeRel.Core.Business
{
    public class StoredItem : PersistentObject
    {
        public StoredItem(HelpDeskApplication application)
            : base(application)
        {
        }

        internal StoredItem(HelpDeskApplication application, LanmeRel.Core.Data.DaoRow row)
            : base(application, row)
        {
        }

        public override string UniqueText
        {
            get { return ""; }
        }

        /// <summary>
        /// The Guid groups values by kind; this class puts no limit on how many items share one
        /// type.
        /// </summary>
        public Guid ItemType
        {
            get { return GetGuid("item_type"); }
            set { SetValue("item_type", value); }
        }

        public string ItemValue
        {
            get { return GetString("item_value"); }
            set { SetValue("item_value", value); }
        }

        protected override Table GetTable()
        {
            return LanmeRel.Core.Data.ItemConfigurationAdministratorTableInfoBase.Instance;
        }

        public override ValidationResult Validate()
        {
            return new ValidationMessage("");
        }
    }
}
