/*
 * Maps the hd_technology table as one shared MapTable with just an integer id and a string name.
 * The private constructor runs only once, from the static initializer, so the columns are never
 * added twice.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdTechnology : AbstractTable
	{
		public const string Table = "hd_technology";

		public const string ColumnId = "id";
		public const string ColumnName = "name";

		private THdTechnology() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnName, DataType.String));
		}

		private static THdTechnology instance = new THdTechnology();
		public static THdTechnology Instance
		{
			get
			{
				return instance;
			}
		}
	}
}
