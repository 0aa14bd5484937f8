using ConfigurationUserTable = LanmeRel.Core.Data.TableiConfigurationUserTableInfoBase;

namespace LanmeRel.Core.Business
{
    /// <summary>
    /// The per-user configuration items (configuration_user), filled and saved as one list, as TableSettingsCollection
    /// holds the administrator's items.
    /// </summary>
    public class ConfigurationUserItems : PersistentObjects<ConfigurationUserItems.Item>
    {
        public ConfigurationUserItems(BusinessApplication application)
            : base(application)
        {
            this.IsDictionary = false;
        }

        protected override Item GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row)
        {
            return new Item(this.Application, row);
        }

        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            return ConfigurationUserTable.Instance;
        }

        /// <summary>
        /// One stored user item (user, GUID item type, string value), saved with the list.
        /// </summary>
        public class Item : PersistentObject
        {
            internal Item(BusinessApplication application, LanmeRel.Core.Data.DaoRow row)
                : base(application, row)
            {
            }

            public override string UniqueText
            {
                get { return ""; }
            }

            protected override LanmeRel.Core.Data.MapTable GetTable()
            {
                return ConfigurationUserTable.Instance;
            }

            public override IValidation Validate()
            {
                return new ValidationMessage("");
            }
        }
    }
}
