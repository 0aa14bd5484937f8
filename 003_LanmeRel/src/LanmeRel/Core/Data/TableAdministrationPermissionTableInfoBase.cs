/*
 * Describes the administration_permission table as one shared instance: an auto-increment integer
 * key, an integer role id, a GUID object id and an integer action number, with an equality filter
 * on the role.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public sealed class TableAdministrationPermissionTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "administration_permission";

		public const string ColumnId = "id";
		public const string ColumnIdRole = "id_role";
		public const string ColumnUidObject = "uid_object";
		public const string ColumnActionNumber = "action_number";

		#endregion

		#region Constructor

		private TableAdministrationPermissionTableInfoBase() : base(Table)
		{
			// Columns are created without a table name, and TableColumnCollection.Add gives each
			// one the collection's table name, which FullName then uses.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnIdRole, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnUidObject, TypeCodes.DataTypeGuid));
			Columns.Add(new TableColumn(ColumnActionNumber, TypeCodes.DataTypeInteger));
		}

		#endregion

		#region Instance

		private static TableAdministrationPermissionTableInfoBase instance = new TableAdministrationPermissionTableInfoBase();
		public static TableAdministrationPermissionTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion

		#region Filters

		/// <summary>
		/// Builds an equality condition on id_role; the name indexer throws ArgumentException if no
		/// column has that name.
		/// </summary>
		public RelationalCondition FilterIdRole(int idRole)
		{
			return new RelationalCondition(idRole, Columns[ColumnIdRole]);
		}

		#endregion
	}
}
