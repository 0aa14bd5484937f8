using System;
using HelpDesk.Core.Data;
using HelpDesk.Core.Data.Settings;

namespace HelpDesk.Core.Business
{
    public class StoredItem : BusinessObject
    {
        public StoredItem(HelpDeskApplication application)
            : base(application)
        {
        }

        internal StoredItem(HelpDeskApplication application, HelpDesk.Core.Data.TableRow row)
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
            return HelpDesk.Core.Data.StoredItemTable.Instance;
        }

        public override ValidationResult Validate()
        {
            return new ValidationMessage("");
        }
    }
}
