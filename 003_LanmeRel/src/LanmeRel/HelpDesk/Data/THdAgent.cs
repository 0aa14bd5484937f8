/*
 * Describes the hd_agent table to the data layer as one shared MapTable. The private constructor
 * registers five columns: an integer id, the integer id_user, and the string columns name, exten
 * and context. Callers reach the table only through Instance.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;

namespace LanmeRel.HelpDesk.Data
{
	/// <summary>
	/// Seznam prihlasenych agentu a prislusici interni cisla.
	/// </summary>
	public sealed class THdAgent : AbstractTable
	{
		public const string Table = "hd_agent";

		public const string ColumnId = "id";
		public const string ColumnIdUser = "id_user";
		public const string ColumnName = "name";
		public const string ColumnExten = "exten";
		public const string ColumnContext = "context";

		private THdAgent() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnIdUser, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnName, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnExten, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnContext, DataType.String));
		}

		/// <summary>
		/// Built once when the type is initialized. Instance returns this same object on every
		/// call, so the columns are registered only once.
		/// </summary>
		private static THdAgent instance = new THdAgent();
		public static THdAgent Instance
		{
			get
			{
				return instance;
			}
		}
	}
}
