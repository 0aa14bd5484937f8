/*
 * Data-layer enumerations: row edit states, where NewRow, AddedRow and InsertRow share one value,
 * plus logical operators, text and null match modes, aggregates and sort direction.
 */
namespace LanmeRel.Core.Data
{
    public enum RowState
    {
        NewRow,
        AddedRow = NewRow,
        InsertRow = NewRow,
        NotModifiedRow,
        ModifiedRow,
        DeletedRow
    }

    public enum Operator
    {
        OperatorOR,

        OperatorAND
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
