/*
 * Contracts for grids of business objects. A grid can be cleared and refilled, either unfiltered
 * or through one of three filter kinds. It exposes its row count, context menu and selected item,
 * and raises events around refilling and when the selection changes. IGridEvents repeats only the
 * menu and the events, for callers that need no typed rows.
 */
using System.Windows.Forms;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.Core.UI;
using IExpressionFactory = LanmeRel.Core.Data.IDataFilter;

namespace LanmeRel.Core.UI
{
    public interface IBusinessObjectGrid<U> where U : BusinessObject
    {
        int CountRows { get; }
        
        ContextMenuStrip GridContextMenu { get; }
        
        void ClearRows();
        
        void CreateRows();
        
        void CreateRows(IBusinessFilter<U> filter);

        void CreateRows(CustomFilterBase<U> filter);

        /// <summary>
        /// IExpressionFactory here is an alias for IDataFilter, so this overload takes a condition
        /// string with its parameters.
        /// </summary>
        void CreateRows(IExpressionFactory filter);

        U SelectedItem { get; }
        
        event BeginCreateRowsEventHandler OnBeginCreateRows;

        event EndCreateRowsEventHandler OnEndCreateRows;

        event SelectedRowChangedEventHandler OnSelectedRowChanged;
    }


    public interface IGridEvents
    {
        ContextMenuStrip GridContextMenu { get; }
        event BeginCreateRowsEventHandler OnBeginCreateRows;
        event EndCreateRowsEventHandler OnEndCreateRows;
        event SelectedRowChangedEventHandler OnSelectedRowChanged;
    }
}
