/*
 * Defines a read shape over hd_request that supplies caller names for a list. It holds a pin
 * column copied from THdRequest's definition and AgreementTable's name column, joined through the
 * request's pin and sorted by that name ascending. Building the instance reads THdRequest.Instance
 * and AgreementTable.Instance, which runs their initializers first if they have not run yet.
 */
using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreRelation = LanmeRel.Core.Data.Relation;
using DbCoreOrderByColumn = LanmeRel.Core.Data.TableOrderByColumn;
using OrderByDirection = LanmeRel.Core.Data.SortOrder;
using THdContact = LanmeRel.HelpDesk.Data.AgreementTable;

namespace LanmeRel.HelpDesk.Data
{
	/// <summary>
	/// Datova tabulka pro jmena volajicich.
	/// </summary>
	public sealed class THdDataToComboName : AbstractTable
	{
		private THdDataToComboName() : base("hd_request")
		{
			DbCoreColumn column = THdRequest.Instance.Columns[THdRequest.ColumnPin];
			// A fresh TableColumn is built from the pin column's name, table name and data type,
			// with an added true flag. THdRequest's own column object is not added.
			Columns.Add(new DbCoreColumn(column.Name, column.TableName, column.DataType, true));
			
			DbCoreColumn name = THdContact.Instance.Columns["name"];
			Columns.Add(name);

			// The join goes from the request's pin to AgreementTable, which is how the name column
			// above gets its values.
			Relations.Add(new DbCoreRelation(THdContact.Instance, THdRequest.Instance.Columns[THdRequest.ColumnPin]));

			OrderByColumns.Add(new DbCoreOrderByColumn(THdContact.Instance.Columns["name"], OrderByDirection.Asc));
		}
		
		private static THdDataToComboName instance = new THdDataToComboName();
		public static THdDataToComboName Instance
		{
			get
			{
				return instance;
			}
		}
	}
}
