using System.Windows.Forms;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;

namespace LanmeRel.Core.UI
{
    /// <summary>
    /// Grid bound to persistent objects of type U, filled by one of the CreateRows overloads.
    /// </summary>
    public interface IGrid<U> where U : PersistentObject
    {
        int CountRows { get; }
        
        ContextMenuStrip GridContextMenu { get; }
        
        void ClearRows();
        
        void CreateRows();
        
        /// <summary>
        /// The overloads differ only in where filtering happens: in memory, by expression or by a
        /// condition factory.
        /// </summary>
        void CreateRows(IFilter<U> filter);

        void CreateRows(IExpressionFilter<U> filter);

        void CreateRows(IExpressionFactory filter);

        /// <summary>
        /// The object of the selected row.
        /// </summary>
        U SelectedItem { get; }
        
        event BeginCreateRowsEventHandler OnBeginCreateRows;

        event EndCreateRowsEventHandler OnEndCreateRows;

        event SelectedRowChangedEventHandler OnSelectedRowChanged;
    }


    /// <summary>
    /// The events and menu of a grid, without its element type.
    /// </summary>
    public interface IGridControl
    {
        ContextMenuStrip GridContextMenu { get; }
        event BeginCreateRowsEventHandler OnBeginCreateRows;
        event EndCreateRowsEventHandler OnEndCreateRows;
        event SelectedRowChangedEventHandler OnSelectedRowChanged;
    }
}
