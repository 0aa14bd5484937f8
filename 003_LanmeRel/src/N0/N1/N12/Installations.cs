using N0.N1.N13;

namespace N0.N1.N12
{
    /// <summary>
    /// Collection of 'Helpdesk_installation' entities.
    /// </summary>
    [N0.N3.N5.BusinessType("Installations", "070454ee-5dc2-4099-b530-a58b9fa6886a")]
    public class Installations : N0.N3.N5.PersistentObjects<Installation>
    {
        /// <summary>
        /// Initializes a new instance of the collection class.
        /// </summary>
        /// <param name="application">Current application</param>
        public Installations(N0.N3.N5.BusinessApplication application)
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
        protected override Installation GetNewPersistentObject(N0.N3.N6.DaoRow row)
        {
            return new Installation(Application, row);
        }

        /// <summary>
        /// Returns 'Helpdesk_installation' database table.
        /// </summary>
        /// <returns>'Helpdesk_installation' database table</returns>
        protected override N0.N3.N6.MapTable GetTable()
        {
            return N0.N1.N13.InstallationTable.Instance;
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
            return FindFirst(new N0.N3.N6.RelationalCondition(code, InstallationTable.Instance.Columns[InstallationTable.ColumnCode]));
        }
    }
}
