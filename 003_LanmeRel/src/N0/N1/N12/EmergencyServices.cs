using N0.N1.N13;

namespace N0.N1.N12
{
    /// <summary>
    /// Collection of 'Emergency service' entities.
    /// </summary>
    [N0.N3.N5.BusinessType("EmergencyServices", "36ddfd98-6b38-415d-9a20-87a8440743cc")]
    public class EmergencyServices : N0.N3.N5.PersistentObjects<EmergencyService>
    {
        /// <summary>
        /// Initializes a new instance of the collection class.
        /// </summary>
        /// <param name="application">Current application</param>
        public EmergencyServices(N0.N3.N5.BusinessApplication application)
            : base(application)
        {
        }    

        /// <summary>
        /// Creates a new persistent object for internal use within the Fill() method.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <returns>New persistent object</returns>
        protected override EmergencyService GetNewPersistentObject(N0.N3.N6.DaoRow row)
        {
            // Each emergency service is built from its row together with the collection's
            // application.
            return new EmergencyService(Application, row);
        }

        /// <summary>
        /// Returns 'Emergency_Service' database table.
        /// </summary>
        /// <returns>'Emergency_Service' database table</returns>
        protected override N0.N3.N6.MapTable GetTable()
        {
            // The entity class is expected to use this same table.
            return N0.N1.N13.EmergencyServiceTable.Instance;
        }
    }
}
