using System;
namespace LanmeRel.Framework.Business {
    /// <summary>
    /// Table settings kept in memory. Lookups by type only search items already loaded.
    /// </summary>
    public class TableSettingsCollection : PersistentObjects<TableSetting> {
        public TableSettingsCollection(BusinessApplication application) : base(application) {
            this.IsDictionary = false;
        }
        protected override TableSetting GetNewPersistentObject(LanmeRel.Framework.Data.DbRow row) {
            return new TableSetting(this.Application, row);
        }
        protected override LanmeRel.Framework.Data.DbTable GetTable() {
            return LanmeRel.Framework.Data.TableSettingsTable.Instance;
        }
        /// <summary>
        /// Returns null when no loaded setting has this type. It never queries the database.
        /// </summary>
        public TableSetting GetSettingsByType(Guid itemType) {
            foreach (TableSetting settings in this) {
                if (settings.ItemType.Equals(itemType)) {
                    return settings;
                }
            }
            return null;
        }
    }
}
