/*
 * Describes the setting_main_window table as one shared instance: an auto-increment integer key,
 * an integer user id, a maximized flag and integer size, location and navigation panel width, with
 * an equality filter on the user.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public sealed class TableSettingMainWindowTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "setting_main_window";

		public const string ColumnId = "id";
		public const string ColumnIdUser = "id_user";
		public const string ColumnIsMaximized = "is_maximized";
		public const string ColumnHeight = "height";
		public const string ColumnWidth = "width";
		public const string ColumnLocationX = "location_x";
		public const string ColumnLocationY = "location_y";
		public const string ColumnNavigationPanelWidth = "navigation_panel_width";

		#endregion
		
		#region Constructor

		private TableSettingMainWindowTableInfoBase() : base(Table)
		{
			// id is the primary key and auto-increment; the other columns take their table name
			// from TableColumnCollection.Add.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnIdUser, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnIsMaximized, TypeCodes.DataTypeBoolean));
			Columns.Add(new TableColumn(ColumnHeight, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnWidth, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnLocationX, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnLocationY, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnNavigationPanelWidth, TypeCodes.DataTypeInteger));
		}

		#endregion

		#region Instance

		/// <summary>
		/// Created once by the static initializer and shared by every caller.
		/// </summary>
		private static TableSettingMainWindowTableInfoBase instance = new TableSettingMainWindowTableInfoBase();
		public static TableSettingMainWindowTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion

		#region Filters

		public RelationalCondition FilterIdUser(int idUser)
		{
			// Equality condition on id_user; the name indexer throws ArgumentException if that
			// column were missing.
			return new RelationalCondition(idUser, Columns[ColumnIdUser]);
		}

		#endregion
	}
}
