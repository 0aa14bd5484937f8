/*
 * Describes the configuration_user table as one shared instance, holding per-user items as a GUID
 * type and a string value under an auto-increment integer key, with an equality filter on the
 * user.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public sealed class TableiConfigurationUserTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "configuration_user";

		public const string ColumnId = "id";
		public const string ColumnIdUser = "id_user";
		public const string ColumnItemType = "item_type";
		public const string ColumnItemValue = "item_value";

		#endregion

		#region Constructor

		private TableiConfigurationUserTableInfoBase() : base(Table)
		{
			// id is the primary key and auto-increment, so inserts leave it out and updates and
			// deletes find rows by it.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnIdUser, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnItemType, TypeCodes.DataTypeGuid));
			Columns.Add(new TableColumn(ColumnItemValue, TypeCodes.DataTypeString));
		}

		#endregion

		#region Instance

		/// <summary>
		/// Created once by the static initializer and shared by every caller.
		/// </summary>
		private static TableiConfigurationUserTableInfoBase instance = new TableiConfigurationUserTableInfoBase();
		public static TableiConfigurationUserTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion

		#region Filters

		public RelationalCondition FilterIdUser(int idUser)
		{
			// Selects all items of one user by equality on id_user.
			return new RelationalCondition(idUser, Columns[ColumnIdUser]);
		}

		#endregion
	}
}
