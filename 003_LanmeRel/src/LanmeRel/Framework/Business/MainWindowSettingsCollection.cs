using N0.N3.N5;
using MainWindowSetting = LanmeRel.HelpDesk.Business.UserWindowSetting;
using DbRow = N0.N3.N6.DaoRow;
using DbTable = N0.N3.N6.MapTable;
using MainWindowSettingsTable = LanmeRel.Core.Data.TableSettingMainWindowTableInfoBase;
using DataFilterGroup = N0.N3.N6.DataFilterGroup;
using FilterOperator = N0.N3.N6.LogicalOperator;
namespace LanmeRel.Framework.Business {
    /// <summary>
    /// The current user's main window settings. Lookups are not indexed by Id.
    /// </summary>
    public class MainWindowSettingsCollection : PersistentObjects<MainWindowSetting> {
        public MainWindowSettingsCollection(BusinessApplication application) : base(application) {
            this.IsDictionary = false;
        }
        protected override MainWindowSetting GetNewPersistentObject(DbRow row) {
            return new MainWindowSetting(this.Application, row);
        }
        protected override DbTable GetTable() {
            return MainWindowSettingsTable.Instance;
        }
        /// <summary>
        /// Every call adds a freshly loaded object, so repeated calls put duplicates in the
        /// collection. Returns null when the user has no saved settings.
        /// </summary>
        public MainWindowSetting FindMyFirst() {
            DataFilterGroup filter = new DataFilterGroup(FilterOperator.OperatorAND);
            // Throws if no user is logged on.
            filter.Add(MainWindowSettingsTable.Instance.FilterIdUser(Application.UserEmployee.Id.Value));
            MainWindowSetting window = FindFirst(filter);
            if (window != null) {
                this.Add(window);
            }
            return window;
        }
    }
}
