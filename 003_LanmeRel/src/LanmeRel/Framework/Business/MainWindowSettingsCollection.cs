/*
 * Loads the logged-on user's main window setting from the database and keeps what it found in the
 * collection.
 */
using LanmeRel.Core.Business;
using MainWindowSetting = LanmeRel.HelpDesk.Business.UserWindowSetting;
using DbRow = LanmeRel.Core.Data.DaoRow;
using DbTable = LanmeRel.Core.Data.MapTable;
using MainWindowSettingsTable = LanmeRel.Core.Data.TableSettingMainWindowTableInfoBase;
using DataFilterGroup = LanmeRel.Core.Data.DataFilterGroup;
using FilterOperator = LanmeRel.Core.Data.LogicalOperator;
namespace LanmeRel.Framework.Business {
    public class MainWindowSettingsCollection : PersistentObjects<MainWindowSetting> {
        public MainWindowSettingsCollection(BusinessApplication application) : base(application) {
            // Add then skips the Id lookup, so settings are kept in list order only.
            this.IsDictionary = false;
        }
        protected override MainWindowSetting GetNewPersistentObject(DbRow row) {
            return new MainWindowSetting(this.Application, row);
        }
        protected override DbTable GetTable() {
            return MainWindowSettingsTable.Instance;
        }
        /// <summary>
        /// Always queries the database without looking at items already loaded. A hit is added to
        /// the collection and a miss returns null. Reading UserEmployee throws if no user is logged
        /// on.
        /// </summary>
        public MainWindowSetting FindMyFirst() {
            DataFilterGroup filter = new DataFilterGroup(FilterOperator.OperatorAND);
            filter.Add(MainWindowSettingsTable.Instance.FilterIdUser(Application.UserEmployee.Id.Value));
            MainWindowSetting window = FindFirst(filter);
            if (window != null) {
                this.Add(window);
            }
            return window;
        }
    }
}
