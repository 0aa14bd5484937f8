/*
 * Caches the logged-on user's grid settings and loads each one from the database the first time it
 * is asked for by grid uid.
 */
using System;
using LanmeRel.Core.Business;
using GridSetting = HelpDesk.Core.Business.GridSetting;
using DbRow = LanmeRel.Core.Data.DaoRow;
using DbTable = LanmeRel.Core.Data.MapTable;
using GridSettingsTable = LanmeRel.Core.Data.TableSettingGridTableInfoBase;
using DataFilterGroup = LanmeRel.Core.Data.DataFilterGroup;
using FilterOperator = LanmeRel.Core.Data.LogicalOperator;
namespace LanmeRel.Framework.Business {
    public class GridSettingsCollection : PersistentObjects<GridSetting> {
        public GridSettingsCollection(BusinessApplication application) : base(application) {
            // With IsDictionary off, Add does not read the item's Id, and GetById scans the list.
            this.IsDictionary = false;
        }
        protected override GridSetting GetNewPersistentObject(DbRow row) {
            return new GridSetting(this.Application, row);
        }
        protected override DbTable GetTable() {
            return GridSettingsTable.Instance;
        }
        /// <summary>
        /// Looks in the loaded items first. Otherwise it queries by grid uid and current user id
        /// together, caches a hit and returns null on a miss. Needs a logged-on user, because
        /// UserEmployee throws before logon.
        /// </summary>
        public GridSetting FindByUid(Guid uidGrid) {
            foreach (GridSetting settings in this) {
                if (settings.UidGrid.Equals(uidGrid)) {
                    return settings;
                }
            }
            DataFilterGroup filter = new DataFilterGroup(FilterOperator.OperatorAND);
            filter.Add(GridSettingsTable.Instance.FilterUidGrid(uidGrid));
            filter.Add(GridSettingsTable.Instance.FilterIdUser(Application.UserEmployee.Id.Value));
            GridSetting resultSettings = FindFirst(filter);
            if (resultSettings != null) {
                this.Add(resultSettings);
            }
            return resultSettings;
        }
    }
}
