using ConfigurationUserTable = LanmeRel.Core.Data.TableiConfigurationUserTableInfoBase;

namespace N0.N3.N5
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

        protected override Item GetNewPersistentObject(N0.N3.N6.DaoRow row)
        {
            return new Item(this.Application, row);
        }

        protected override N0.N3.N6.MapTable GetTable()
        {
            return ConfigurationUserTable.Instance;
        }

        /// <summary>
        /// One stored user item (user, GUID item type, string value), saved with the list.
        /// </summary>
        public class Item : PersistentObject
        {
            internal Item(BusinessApplication application, N0.N3.N6.DaoRow row)
                : base(application, row)
            {
            }

            public override string UniqueText
            {
                get { return ""; }
            }

            protected override N0.N3.N6.MapTable GetTable()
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
