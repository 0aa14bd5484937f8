using System;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Agreement service level entity.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("AgreementServiceLevel", "92abdf36-dca5-4e61-ae6a-85e80ec3351a")]
    public class AgreementServiceLevel : LanmeRel.Core.Business.PersistentObject
    {
        /// <summary>
        /// Containing Agreement.
        /// </summary>
        private Agreement agreement;

        /// <summary>
        /// Containing ServiceLevel.
        /// </summary>
        private ServiceLevel serviceLevel;

        /// <summary>
        /// Initializes a new instance of the AgreementServiceLevel entity class.
        /// </summary>
        /// <param name="agreement">Containing Agreement</param>
        /// <param name="serviceLevel">Containing ServiceLevel</param>
        public AgreementServiceLevel(Agreement agreement, ServiceLevel serviceLevel)
            : base(agreement.Application)
        {
            // Both parents are required. The service level Id is copied into the row right away
            // because later saves never set it.
            if (agreement == null)
            {
                throw new System.ArgumentNullException("agreement");
            }

            if (serviceLevel == null)
            {
                throw new System.ArgumentNullException("serviceLevel");
            }

            this.agreement = agreement;
            this.serviceLevel = serviceLevel;

            // The service level is fixed at construction. Only the agreement key is refreshed in
            // Save.
            SetValue("id_service_level_type", this.serviceLevel.Id);
        }

        /// <summary>
        /// Initializes a new instance of the AgreementServiceLevel entity class 
        /// from database by specified parameters.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <param name="agreement">Containing Agreement</param>
        internal AgreementServiceLevel(LanmeRel.Core.Data.DaoRow row, Agreement agreement)
            : base(agreement.Application, row)
        {
            this.agreement = agreement;
            // The service level is resolved from the application's cached ServiceLevels by the id
            // stored in the row, not loaded separately.
            serviceLevel = this.GetReference<ServiceLevel>("id_service_level_type", ((HelpDeskApplication)Application).ServiceLevels);
        }

        /// <summary>
        /// Gets a unique text value - a value suitable for search.
        /// </summary>
        public override string UniqueText
        {
            // This is the service level's name, so several agreements sharing a level have equal
            // UniqueText.
            get { return serviceLevel.Name; }
        }

        /// <summary>
        /// Gets the containing Agreement.
        /// </summary>
        public Agreement Agreement
        {
            get { return agreement; }
        }

        /// <summary>
        /// Gets the ServiceLevel.
        /// </summary>
        public ServiceLevel ServiceLevel
        {
            get { return serviceLevel; }
        }

        /// <summary>
        /// Saves itself to database.
        /// </summary>
        public override void Save()
        {
            // The agreement Id is written at save time, so an agreement saved after this object
            // was created still gets its key. The column name is the table's own.
            SetValue("pin", agreement.Id);
            base.Save();
        }

        /// <summary>
        /// Returns 'Agreement_service_level' database table.
        /// </summary>
        /// <returns>'Agreement_service_level' database table</returns>
        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            return AgreementServiceLevelTable.Instance;
        }

        /// <summary>
        /// Validates state of the object.
        /// </summary>
        /// <returns>Description of each error</returns>
        public override LanmeRel.Core.Business.IValidation Validate()
        {
            // This record always validates with an empty message, because both references are set
            // by the constructors.
            return new LanmeRel.Core.Business.ValidationMessage("");
        }
    }
}
