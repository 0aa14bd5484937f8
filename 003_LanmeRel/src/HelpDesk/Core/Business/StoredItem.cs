using System;
using BusinessObject = N0.N3.N5.T19;
using HelpDeskApplication = N0.N3.N5.T32;
using Table = N0.N3.N6.T62;
using ValidationResult = N0.N3.N5.IValidation;

namespace N0.N3.N5
{
    public class StoredItem : BusinessObject
    {
        public StoredItem(HelpDeskApplication application)
            : base(application)
        {
        }

        internal StoredItem(HelpDeskApplication application, N0.N3.N6.T66 row)
            : base(application, row)
        {
        }

        public override string UniqueText
        {
            get { return ""; }
        }

        public Guid ItemType
        {
            get { return M54("item_type"); }
            set { M56("item_type", value); }
        }

        public string ItemValue
        {
            get { return M48("item_value"); }
            set { M56("item_value", value); }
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
