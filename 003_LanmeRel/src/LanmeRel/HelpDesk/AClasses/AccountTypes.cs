using LanmeRel.Core.Data;
using LanmeRel.Core.Application;
using LanmeRel.Core.Data.Table;
using LanmeRel.HelpDesk.Data;
using LanmeRel.Core.Data.Dictionary;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Data.Query;

namespace LanmeRel.HelpDesk.AClasses
{
    /// <summary>
    /// Dictionary of service levels read from the ServiceLevel table; each row becomes a T241 bound
    /// to the same application.
    /// </summary>
    [Metadata("ServiceLevels","3c53bce3-9257-4208-9348-5c4507966d9a")]
    public class T242 : DictionaryLocal<T241>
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

    public class T243 : DictionaryFilterInteger<T241>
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
