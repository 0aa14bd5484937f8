/*
 * Maps the hd_agreement_group table as one shared MapTable with columns id, name and id_chief. It
 * also offers one helper that builds a filter on id_chief.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreCondition = LanmeRel.Core.Data.RelationalCondition;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdAgreementGroup : AbstractTable
	{
		public const string Table = "hd_agreement_group";

		public const string ColumnId = "id";
		public const string ColumnName = "name";
		public const string ColumnIdChief = "id_chief";

		private THdAgreementGroup() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnName, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnIdChief, DataType.Int));
		}

		private static THdAgreementGroup instance = new THdAgreementGroup();
		public static THdAgreementGroup Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Pairs the given chief id with the id_chief column in a RelationalCondition. No operator
		/// is passed, so whatever comparison that two-argument constructor uses applies.
		/// </summary>
		public DbCoreCondition CreateByIdChief(int idChief)
		{
			return new DbCoreCondition(idChief, Columns[ColumnIdChief]);
		}
	}
}
