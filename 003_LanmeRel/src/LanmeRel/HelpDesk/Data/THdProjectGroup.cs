/*
 * Maps the hd_project_group table as one shared MapTable. Its private constructor registers an
 * integer id and the string columns name and code. The only object is created at type
 * initialization and returned by Instance, so every caller sees the same column list.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdProjectGroup : AbstractTable
	{
		public const string Table = "hd_project_group";

		public const string ColumnId = "id";
		public const string ColumnName = "name";
		public const string ColumnCode = "code";

		private THdProjectGroup() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnName, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnCode, DataType.String));
		}

		private static THdProjectGroup instance = new THdProjectGroup();
		public static THdProjectGroup Instance
		{
			get
			{
				return instance;
			}
		}
	}
}
