/*
 * Holds two MapTable definitions. THdDataToCombo is a read shape over hd_request for a technician
 * list. It holds the id_technician column rebuilt from THdRequest's definition, EmployeeTable's
 * name and personal_number, and THdLocality's code. The rows join EmployeeTable through
 * id_technician and THdLocality through the employee's id_locality, and they are sorted by name
 * ascending. THdRequestType maps hd_request_type with id, name and two Boolean flags.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreRelation = LanmeRel.Core.Data.Relation;
using DbCoreOrderByColumn = LanmeRel.Core.Data.TableOrderByColumn;
using OrderByDirection = LanmeRel.Core.Data.SortOrder;
using THdUser = LanmeRel.HelpDesk.Data.EmployeeTable;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdDataToCombo : AbstractTable
	{
		private THdDataToCombo() : base("hd_request")
		{
			DbCoreColumn column = THdRequest.Instance.Columns[THdRequest.ColumnIdTechnician];
			// Rebuilt from the column's name, table name and data type with an extra true flag, in
			// the same way THdDataToComboName does for pin. THdRequest's own column object is not
			// reused.
			Columns.Add(new DbCoreColumn(column.Name, column.TableName, column.DataType, true));
			
			DbCoreColumn name = THdUser.Instance.Columns["name"];
			Columns.Add(name);
			Columns.Add(THdUser.Instance.Columns["personal_number"]);
			Columns.Add(THdLocality.Instance.Columns["code"]);

			// idLocality comes from EmployeeTable. The locality join therefore runs through the
			// technician's employee row, not through the request.
			DbCoreColumn idLocality = THdUser.Instance.Columns["id_locality"];
			
			Relations.Add(new DbCoreRelation(THdUser.Instance, THdRequest.Instance.Columns[THdRequest.ColumnIdTechnician]));
			Relations.Add(new DbCoreRelation(THdLocality.Instance, idLocality));

			OrderByColumns.Add(new DbCoreOrderByColumn(THdUser.Instance.Columns["name"], OrderByDirection.Asc));
		}
		
		private static THdDataToCombo instance = new THdDataToCombo();
		public static THdDataToCombo Instance
		{
			get
			{
				return instance;
			}
		}
	}

	/// <summary>
	/// Maps hd_request_type as one shared MapTable of four columns, using the same private
	/// constructor and Instance pattern as the tables above.
	/// </summary>
	public sealed class THdRequestType : AbstractTable
	{
		public const string Table = "hd_request_type";

		public const string ColumnId = "id";
		public const string ColumnName = "name";
		public const string ColumnIsSystem = "is_system";
		/// <summary>
		/// The constant's name and the stored column name differ: ColumnIsDeliveredMessage maps to
		/// is_message_type. Lookups should go through the constant rather than a string built from
		/// the constant's name.
		/// </summary>
		public const string ColumnIsDeliveredMessage = "is_message_type";

		private THdRequestType() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnName, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnIsSystem, DataType.Boolean));
			Columns.Add(new DbCoreColumn(ColumnIsDeliveredMessage, DataType.Boolean));
		}

		private static THdRequestType instance = new THdRequestType();
		public static THdRequestType Instance
		{
			get
			{
				return instance;
			}
		}
	}
}
