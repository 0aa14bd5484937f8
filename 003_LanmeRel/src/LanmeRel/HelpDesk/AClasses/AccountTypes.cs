using Metadata = N0.N3.N5.T15;
using Application = N0.N3.N5.T32;
using Row = N0.N3.N6.T66;
using Table = N0.N3.N6.T62;
using ServiceLevel = N0.N1.N13.T320;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;

namespace N0.N1.N12
{
    /// <summary>
    /// Dictionary of service levels read from the ServiceLevel table; each row becomes a T241 bound
    /// to the same application.
    /// </summary>
    [Metadata("ServiceLevels","3c53bce3-9257-4208-9348-5c4507966d9a")]
    public class T242 : N0.N3.N5.T22<T241>
    {
        public T242(Application application) : base(application)
        {
        }

        protected override T241 GetNewPersistentObject(Row row)
        {
            return new T241(Application, row);
        }

        protected override Table GetTable()
        {
            return ServiceLevel.Instance;
        }
    }

    public class T243 : N0.N3.N5.T57<T241>
    {
        public T243(int type)
            : base(type)
        {
        }

        /// <summary>
        /// Filters service levels by kind: the level type is compared as its integer value against
        /// the number given to the constructor.
        /// </summary>
        protected override int? GetComparedValue(T241 persistentObject)
        {
            return (int) persistentObject.LevelType;
        }
    }
}
