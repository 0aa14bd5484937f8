/*
 * Describes the administration_role table as one shared instance: an auto-increment integer key,
 * string name and description, two boolean flags for system and administrator roles and a short
 * access type.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public sealed class TableAdministrationRoleTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "administration_role";

		public const string ColumnId = "id";
		public const string ColumnName = "name";
		public const string ColumnDescription = "description";
		public const string ColumnIsSystem = "is_system";
		public const string ColumnIsAdministrator = "is_administrator";
		public const string ColumnAccessType = "access_type";

		#endregion

		#region Constructor

		private TableAdministrationRoleTableInfoBase() : base(Table)
		{
			// id is the primary key and auto-increment, so inserts leave it out and updates and
			// deletes use it as an integer literal.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnName, TypeCodes.DataTypeString));
			Columns.Add(new TableColumn(ColumnDescription, TypeCodes.DataTypeString));
			Columns.Add(new TableColumn(ColumnIsSystem, TypeCodes.DataTypeBoolean));
			Columns.Add(new TableColumn(ColumnIsAdministrator, TypeCodes.DataTypeBoolean));
			Columns.Add(new TableColumn(ColumnAccessType, TypeCodes.DataTypeShort));
		}

		#endregion

		#region Instance

		/// <summary>
		/// Created once by the static initializer, so every caller sees the same column objects.
		/// </summary>
		private static TableAdministrationRoleTableInfoBase instance = new TableAdministrationRoleTableInfoBase();
		public static TableAdministrationRoleTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion
	}
}
