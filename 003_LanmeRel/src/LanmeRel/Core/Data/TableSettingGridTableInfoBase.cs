/*
 * Describes the setting_grid table as one shared instance, linking an integer user id to a GUID
 * grid id under an auto-increment key, with equality filters on either.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public sealed class TableSettingGridTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "setting_grid";

		public const string ColumnId = "id";
		public const string ColumnIdUser = "id_user";
		public const string ColumnUidGrid = "uid_grid";

		#endregion

		#region Constructor

		private TableSettingGridTableInfoBase() : base(Table)
		{
			// id is the primary key and auto-increment, so inserts leave it out.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnIdUser, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnUidGrid, TypeCodes.DataTypeGuid));
		}

		#endregion

		#region Instance

		/// <summary>
		/// Created once by the static initializer and shared by every caller.
		/// </summary>
		private static TableSettingGridTableInfoBase instance = new TableSettingGridTableInfoBase();
		public static TableSettingGridTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion

		#region Filters

		public RelationalCondition FilterIdUser(int idUser)
		{
			return new RelationalCondition(idUser, Columns[ColumnIdUser]);
		}

		public RelationalCondition FilterUidGrid(System.Guid uidGrid)
		{
			// The GUID parameter is typed by the uid_grid column; combining this with FilterIdUser
			// in a DataFilterGroup narrows to one user's grid.
			return new RelationalCondition(uidGrid, Columns[ColumnUidGrid]);
		}

		#endregion
	}
}
