namespace LanmeRel.Core.Data
{
    /// <summary>
    /// Tracks the state of a row relative to what is stored.
    /// </summary>
    public enum DataRowVersion
    {
        NewRow,
        NotModifiedRow,
        ModifiedRow,
        DeletedRow
    }

    public enum Operator
    {
        OperatorOR,

        OperatorAND
    }
    
    /// <summary>
    /// Between takes two values, the others take one.
    /// </summary>
    public enum RelationalOperator
    {
        Equals,
        NotEquals,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        Between
    }

    public enum TextFilter
    {
        Equals,
        Like
    }
    
    public enum NullFilter
    {
        Is,
        IsNot
    }

    /// <summary>
    /// None means the column is not aggregated.
    /// </summary>
    public enum AggregateFunction
    {
        None,
        Count,
        Sum,
        Avg,
        Min,
        Max
    }
    
    public enum SortOrder
    {
        Asc,
        Desc
    }
}
