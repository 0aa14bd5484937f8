using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Collection of 'Emergency service' entities.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("EmergencyServices", "36ddfd98-6b38-415d-9a20-87a8440743cc")]
    public class EmergencyServices : LanmeRel.Core.Business.PersistentObjects<EmergencyService>
    {
        /// <summary>
        /// Initializes a new instance of the collection class.
        /// </summary>
        /// <param name="application">Current application</param>
        public EmergencyServices(LanmeRel.Core.Business.BusinessApplication application)
            : base(application)
        {
        }    

        /// <summary>
        /// Creates a new persistent object for internal use within the Fill() method.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <returns>New persistent object</returns>
        protected override EmergencyService GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row)
        {
            // Each emergency service is built from its row together with the collection's
            // application.
            return new EmergencyService(Application, row);
        }

        /// <summary>
        /// Returns 'Emergency_Service' database table.
        /// </summary>
        /// <returns>'Emergency_Service' database table</returns>
        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            // The entity class is expected to use this same table.
            return LanmeRel.HelpDesk.Data.EmergencyServiceTable.Instance;
        }
    }
}
