using Metadata = N0.N3.N5.BusinessType;
using Application = N0.N3.N5.BusinessApplication;
using Row = N0.N3.N6.DaoRow;
using Table = N0.N3.N6.MapTable;
using ServiceLevelTypeTable = N0.N1.N13.ServiceLevelTypeTable;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace N0.N1.N12
{
    /// <summary>
    /// Dictionary of service levels read from the ServiceLevel table; each row becomes a ServiceLevel bound
    /// to the same application.
    /// </summary>
    [Metadata("ServiceLevels","3c53bce3-9257-4208-9348-5c4507966d9a")]
    public class ServiceLevelCollection : N0.N3.N5.PersistentObjects<ServiceLevel>
    {
        public ServiceLevelCollection(Application application) : base(application)
        {
        }

        protected override ServiceLevel GetNewPersistentObject(Row row)
        {
            return new ServiceLevel(Application, row);
        }

        protected override Table GetTable()
        {
            return ServiceLevelTypeTable.Instance;
        }
    }

    public class ServiceLevelTypeFilter : N0.N3.N5.IntegerEqualFilter<ServiceLevel>
    {
        public ServiceLevelTypeFilter(int type)
            : base(type)
        {
        }

        /// <summary>
        /// Filters service levels by kind: the level type is compared as its integer value against
        /// the number given to the constructor.
        /// </summary>
        protected override int? GetComparedValue(ServiceLevel persistentObject)
        {
            return (int) persistentObject.LevelType;
        }
    }
}
