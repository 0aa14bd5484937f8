using ParameterCollection = N0.N3.N6.DbParameterCollection;

namespace N0.N3.N6
{
    /// <summary>
    /// Builds a condition string together with the parameters it refers to.
    /// </summary>
    public interface IDataFilter
    {
        string GetCondition();

        ParameterCollection GetParameters();
    }
}
