namespace LanmeRel.Core.Data
{
    /// <summary>
    /// Builds a condition string together with the parameters it refers to.
    /// </summary>
    public interface IExpressionFactory
    {
        string GetCondition();

        ParameterCollection GetParameters();
    }
}
