using System;
using TableSetting = N0.N3.N5.StoredItem;
namespace N0.N3.N5 {
    /// <summary>
    /// Table settings kept in memory. Lookups by type only search items already loaded.
    /// </summary>
    public class TableSettingsCollection : PersistentObjects<StoredItem> {
        public TableSettingsCollection(BusinessApplication application) : base(application) {
            this.IsDictionary = false;
        }
        protected override TableSetting GetNewPersistentObject(N0.N3.N6.DaoRow row) {
            return new TableSetting(this.Application, row);
        }
        protected override N0.N3.N6.MapTable GetTable() {
            return LanmeRel.Core.Data.ItemConfigurationAdministratorTableInfoBase.Instance;
        }
        /// <summary>
        /// Returns null when no loaded setting has this type. It never queries the database.
        /// </summary>
        public TableSetting GetByItemType(Guid itemType) {
            foreach (TableSetting settings in this) {
                if (settings.ItemType.Equals(itemType)) {
                    return settings;
                }
            }
            return null;
        }
    }
}
