/*
 * Describes the administration_user table as one shared instance. Its columns are an
 * auto-increment integer key, an integer employee id, string login name, password and domain, and
 * flags for disabled and directory authentication, and it offers a text filter on the login name.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;
using LikeOperator = LanmeRel.Core.Data.TextRelationalOperator;

namespace LanmeRel.Core.Data
{
	public sealed class TableiUserTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "administration_user";

		public const string ColumnId = "id";
		public const string ColumnIdEmployee = "id_employee";
		public const string ColumnLoginName = "login_name";
		public const string ColumnPassword = "password";
		public const string ColumnDisabled = "disabled";
		public const string ColumnAdAuthentication = "ad_authentication";
		public const string ColumnAdDomain = "ad_domain";

		#endregion

		#region Constructor

		private TableiUserTableInfoBase() : base(Table)
		{
			// id is the primary key and auto-increment; the other columns take their table name
			// from TableColumnCollection.Add.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnIdEmployee, TypeCodes.DataTypeInteger));
			Columns.Add(new TableColumn(ColumnLoginName, TypeCodes.DataTypeString));
			Columns.Add(new TableColumn(ColumnPassword, TypeCodes.DataTypeString));
			Columns.Add(new TableColumn(ColumnDisabled, TypeCodes.DataTypeBoolean));
			Columns.Add(new TableColumn(ColumnAdAuthentication, TypeCodes.DataTypeBoolean));
			Columns.Add(new TableColumn(ColumnAdDomain, TypeCodes.DataTypeString));
		}

		#endregion

		#region Instance

		/// <summary>
		/// Created once by the static initializer and shared by every caller.
		/// </summary>
		private static TableiUserTableInfoBase instance = new TableiUserTableInfoBase();
		public static TableiUserTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion

		#region Filters

		public LikeCondition FilterLoginName(string loginName, LikeOperator relationalOperator)
		{
			// The operator decides the match: Equals compares the login name as given, while Like
			// searches for it anywhere inside, so "jo" becomes "%jo%".
			return new LikeCondition(loginName, Columns[ColumnLoginName], relationalOperator);
		}

		#endregion
	}
}
