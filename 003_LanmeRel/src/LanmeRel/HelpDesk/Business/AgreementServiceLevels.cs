using System.Collections.Generic;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Collection of AgreementServiceLevel entities.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("AgreementServiceLevels", "97970c6e-dead-460e-b280-604b7d4fc4f7")]
    public class AgreementServiceLevels : LanmeRel.Core.Business.PersistentObjects<AgreementServiceLevel>
    {
        /// <summary>
        /// Containing agreement.
        /// </summary>
        private Agreement agreement;

        /// <summary>
        /// Initializes a new instance of the collection class.
        /// </summary>
        /// <param name="agreement">Containing agreement</param>
        public AgreementServiceLevels(Agreement agreement)
            : base(agreement.Application)
        {
            // A collection always belongs to one agreement, and each item loaded from the database
            // is bound to it.
            if (agreement == null)
            {
                throw new System.ArgumentNullException("agreement");
            }

            this.agreement = agreement;
            // The items are kept as a plain list, not as a dictionary.
            IsDictionary = false;
        }

        /// <summary>
        /// Gets the containing agreement.
        /// </summary>
        public Agreement Agreement
        {
            get { return agreement; }
        }

        /// <summary>
        /// Creates a new persistent object for internal use within the Fill() method.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <returns>New persistent object</returns>
        protected override AgreementServiceLevel GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row)
        {
            // Every item shares this collection's agreement instance, so loading does not look up
            // the parent for each row.
            return new AgreementServiceLevel(row, agreement);
        }

        /// <summary>
        /// Gets a record with specified ServiceLevel ID.
        /// </summary>
        /// <param name="idServiceLevel">ServiceLevel ID</param>
        /// <returns>Record with specified ServiceLevel ID</returns>
        public AgreementServiceLevel GetByIdServiceLevel(int idServiceLevel)
        {
            foreach (AgreementServiceLevel item in this)
            {
                // The HasValue test keeps an unsaved service level, read as the default 0, from
                // matching a request for id 0.
                if (item.ServiceLevel.Id.GetValueOrDefault() == idServiceLevel && item.ServiceLevel.Id.HasValue)
                {
                    return item;
                }
            }

            // A missing level is an error and never returns null, so callers must only ask for
            // levels this agreement contains.
            throw new System.ArgumentException("idServiceLevel");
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
        /// Converts collection to ComboBox items.
        /// </summary>
        /// <returns>Collection of ComboBox items</returns>
        public ServiceLevelCollection ToComboBoxItems()
        {
            // The result is built from the levels themselves, not the link records, in the order
            // of this collection.
            ServiceLevelCollection result = new ServiceLevelCollection(this.Application);
            foreach (AgreementServiceLevel item in this)
            {
                result.Add(item.ServiceLevel);
            }

            return result;
        }
    }
}
