/*
 * A data filter supplies a condition string together with the parameters it uses.
 */
using ParameterCollection = LanmeRel.Core.Data.DbParameterCollection;

namespace LanmeRel.Core.Data
{
    public interface IDataFilter
    {
        string GetCondition();

        ParameterCollection GetParameters();
    }
}
