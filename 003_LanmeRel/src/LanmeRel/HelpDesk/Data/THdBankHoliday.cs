/*
 * Maps the hd_bank_holiday table as one shared MapTable holding an integer id and a DateTime date
 * column. The private constructor registers both columns, and Instance hands out the single object
 * built at type initialization.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdBankHoliday : AbstractTable
	{
		public const string Table = "hd_bank_holiday";
		public const string ColumnId = "id";
		public const string ColumnDate = "date";

		private THdBankHoliday() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnDate, DataType.DateTime));
		}

		private static THdBankHoliday instance = new THdBankHoliday();
		public static THdBankHoliday Instance
		{
			get
			{
				return instance;
			}
		}
	}
}
