/*
 * Holds item configuration rows as StoredItem objects in a list with no id index.
 */
using System;
using TableSetting = LanmeRel.Core.Business.StoredItem;
namespace LanmeRel.Core.Business {
    public class TableSettingsCollection : PersistentObjects<StoredItem> {
        public TableSettingsCollection(BusinessApplication application) : base(application) {
            this.IsDictionary = false;
        }
        protected override TableSetting GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row) {
            return new TableSetting(this.Application, row);
        }
        protected override LanmeRel.Core.Data.MapTable GetTable() {
            return LanmeRel.Core.Data.ItemConfigurationAdministratorTableInfoBase.Instance;
        }
        /// <summary>
        /// Searches only the loaded items and returns the first with the given item type, or null.
        /// It never queries the database, so Fill must run first to find stored settings.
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
