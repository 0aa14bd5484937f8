/*
 * Describes the setting_form table as one shared instance. Its columns are an auto-increment
 * integer key, a GUID control id, an integer user id and integer height, width and location, and
 * it offers equality filters on the user and on the control.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public sealed class TableSettingFormTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "setting_form";

		public const string ColumnId = "id";
		public const string ColumnUidCtrl = "uid_ctrl";
		public const string ColumnIdUser = "id_user";
		public const string ColumnHeight = "height";
		public const string ColumnWidth = "width";
		public const string ColumnLocationX = "location_x";
		public const string ColumnLocationY = "location_y";

		#endregion

		#region Constructor

		private TableSettingFormTableInfoBase() : base(Table)
		{
			// id is the primary key and auto-increment, and the other columns take their table
			// name from TableColumnCollection.Add.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnUidCtrl, TypeCodes.DataTypeGuid));
			Columns.Add(new TableColumn(ColumnIdUser, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnHeight, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnWidth, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnLocationX, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnLocationY, TypeCodes.DataTypeInteger));
		}

		#endregion

		#region Instance

		/// <summary>
		/// Created once by the static initializer and shared by every caller.
		/// </summary>
		private static TableSettingFormTableInfoBase instance = new TableSettingFormTableInfoBase();
		public static TableSettingFormTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion

		#region Filters

		public RelationalCondition FilterIdUser(int idUser)
		{
			// Equality condition on id_user, whose parameter is typed as integer by the column.
			return new RelationalCondition(idUser, Columns[ColumnIdUser]);
		}

		public RelationalCondition FilterUidControl(System.Guid uidControl)
		{
			// The GUID is boxed as the parameter value and typed by the uid_ctrl column as a GUID.
			return new RelationalCondition(uidControl, Columns[ColumnUidCtrl]);
		}

		#endregion
	}
}
