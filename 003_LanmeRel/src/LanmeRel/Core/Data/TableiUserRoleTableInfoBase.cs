/*
 * Describes the administration_user_role table as one shared instance linking integer user and
 * role ids under an auto-increment key, with equality filters on either side of the link.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public sealed class TableiUserRoleTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "administration_user_role";

		public const string ColumnId = "id";
		public const string ColumnIdUser = "id_user";
		public const string ColumnIdRole = "id_role";

		#endregion

		#region Constructor

		private TableiUserRoleTableInfoBase() : base(Table)
		{
			// id is the primary key and auto-increment, so inserts leave it out.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnIdUser, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnIdRole, TypeCodes.DataTypeInteger));
		}

		#endregion

		#region Instance

		/// <summary>
		/// Created once by the static initializer and shared by every caller.
		/// </summary>
		private static TableiUserRoleTableInfoBase instance = new TableiUserRoleTableInfoBase();
		public static TableiUserRoleTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion

		#region Filters

		public RelationalCondition FilterIdUser(int idUser)
		{
			// Selects the role links of one user; FilterIdRole does the same from the role side.
			return new RelationalCondition(idUser, Columns[ColumnIdUser]);
		}

		public RelationalCondition FilterIdRole(int idRole)
		{
			return new RelationalCondition(idRole, Columns[ColumnIdRole]);
		}

		#endregion
	}
}
