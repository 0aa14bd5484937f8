using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Collection of 'Helpdesk_installation' entities.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("Installations", "070454ee-5dc2-4099-b530-a58b9fa6886a")]
    public class Installations : LanmeRel.Core.Business.PersistentObjects<Installation>
    {
        /// <summary>
        /// Initializes a new instance of the collection class.
        /// </summary>
        /// <param name="application">Current application</param>
        public Installations(LanmeRel.Core.Business.BusinessApplication application)
            : base(application)
        {
            // The items are kept as a plain list, not as a dictionary.
            IsDictionary = false;
        }    

        /// <summary>
        /// Creates a new persistent object for internal use within the Fill() method.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <returns>New persistent object</returns>
        protected override Installation GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row)
        {
            return new Installation(Application, row);
        }

        /// <summary>
        /// Returns 'Helpdesk_installation' database table.
        /// </summary>
        /// <returns>'Helpdesk_installation' database table</returns>
        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            return LanmeRel.HelpDesk.Data.InstallationTable.Instance;
        }

        /// <summary>
        /// Gets the installation by CMDB serial number.
        /// </summary>
        /// <param name="equipmentString">Equipment with CMDB serial number</param>
        /// <returns>Installation with specified ID</returns>
        public Installation GetByIdEquipmentAutocomplete(string equipmentString)
        {
            // The autocomplete text is passed as given to the table query; null when nothing
            // matches.
            return FindFirst(InstallationTable.Instance.WithEquipmentString(equipmentString));
        }

        /// <summary>
        /// Reads the installation whose code equals the given text, or null when there is none.
        /// </summary>
        public Installation GetByCode(string code)
        {
            return FindFirst(new LanmeRel.Core.Data.RelationalCondition(code, InstallationTable.Instance.Columns[InstallationTable.ColumnCode]));
        }
    }
}
