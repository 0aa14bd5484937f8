/*
 * Maps the hd_locality table as one shared MapTable with an integer id and the string columns code
 * and contact. THdDataToCombo reads the code column with the literal "code", so renaming that
 * column means changing that literal too.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdLocality : AbstractTable
	{
		public const string Table = "hd_locality";

		public const string ColumnId = "id";
		public const string ColumnCode = "code";
		public const string ColumnContact = "contact";

		private THdLocality() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnCode, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnContact, DataType.String));
		}

		private static THdLocality instance = new THdLocality();
		public static THdLocality Instance
		{
			get
			{
				return instance;
			}
		}
	}
}
