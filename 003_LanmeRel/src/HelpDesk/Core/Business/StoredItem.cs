using System;
using HelpDeskApplication = N0.N3.N5.BusinessApplication;
using Table = N0.N3.N6.MapTable;
using ValidationResult = N0.N3.N5.IValidation;

namespace N0.N3.N5
{
    public class StoredItem : PersistentObject
    {
        public StoredItem(HelpDeskApplication application)
            : base(application)
        {
        }

        internal StoredItem(HelpDeskApplication application, N0.N3.N6.DaoRow row)
            : base(application, row)
        {
        }

        public override string UniqueText
        {
            get { return ""; }
        }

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
