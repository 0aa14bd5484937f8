/*
 * Connects stored service level rows to ServiceLevel business objects and filters them by kind.
 * ServiceLevelCollection gives the persistent-collection base its table and a factory that turns
 * each row into a ServiceLevel for the same application. ServiceLevelTypeFilter compares each
 * object's level kind, as an integer, with the integer it was built with.
 */
using Metadata = LanmeRel.Core.Business.BusinessType;
using Row = LanmeRel.Core.Data.DaoRow;
using Table = LanmeRel.Core.Data.MapTable;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace LanmeRel.HelpDesk.Business
{
    using Application = LanmeRel.Core.Business.BusinessApplication;
    /// <summary>
    /// Dictionary of service levels read from the ServiceLevel table; each row becomes a ServiceLevel bound
    /// to the same application.
    /// </summary>
    [Metadata("ServiceLevels","3c53bce3-9257-4208-9348-5c4507966d9a")]
    public class ServiceLevelCollection : LanmeRel.Core.Business.PersistentObjects<ServiceLevel>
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

    public class ServiceLevelTypeFilter : LanmeRel.Core.Business.IntegerEqualFilter<ServiceLevel>
    {
        public ServiceLevelTypeFilter(int type)
            : base(type)
        {
        }

        /// <summary>
        /// The enum is cast to int so it can be matched against the constructor argument; a filter
        /// built from (int)LevelKind.Consultation keeps only Consultation levels.
        /// </summary>
        protected override int? GetComparedValue(ServiceLevel persistentObject)
        {
            return (int) persistentObject.LevelType;
        }
    }
}
