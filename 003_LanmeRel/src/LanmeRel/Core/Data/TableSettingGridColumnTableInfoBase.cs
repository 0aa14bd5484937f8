/*
 * Describes the setting_grid_column table as one shared instance, with an auto-increment integer
 * key, the owning grid's id, a visibility flag, integer indexes and sort settings and a float
 * width, plus an equality filter on the grid.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public sealed class TableSettingGridColumnTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "setting_grid_column";

		public const string ColumnId = "id";
		public const string ColumnIdGrid = "id_grid";
		public const string ColumnVisible = "visible";
		public const string ColumnVisibleIndex = "visible_index";
		public const string ColumnAbsoluteIndex = "absolute_index";
		public const string ColumnWidth = "width";
		public const string ColumnSortOrder = "sort_order";
		public const string ColumnSortIndex = "sort_index";

		#endregion
		
		#region Constructor

		private TableSettingGridColumnTableInfoBase() : base(Table)
		{
			// id is the primary key and auto-increment; the other columns take their table name
			// from TableColumnCollection.Add.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnIdGrid, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnVisible, TypeCodes.DataTypeBoolean));
			Columns.Add(new TableColumn(ColumnVisibleIndex, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnAbsoluteIndex, TypeCodes.DataTypeInteger));
			// width is the only float column here, while the other values are integers or the
			// visible flag.
			Columns.Add(new TableColumn(ColumnWidth, TypeCodes.DataTypeFloat));
			Columns.Add(new TableColumn(ColumnSortOrder, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnSortIndex, TypeCodes.DataTypeInteger));
		}

		#endregion

		#region Instance

		/// <summary>
		/// Created once by the static initializer and shared by every caller.
		/// </summary>
		private static TableSettingGridColumnTableInfoBase instance = new TableSettingGridColumnTableInfoBase();
		public static TableSettingGridColumnTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion

		#region Filters

		public RelationalCondition FilterIdGrid(int idGrid)
		{
			// Selects the column settings of one grid by equality on id_grid.
			return new RelationalCondition(idGrid, Columns[ColumnIdGrid]);
		}

		#endregion
	}
}
