/*
 * Maps hd_request_escalation as one shared MapTable of ten columns and builds two filters on it.
 * Each row carries an id_request and an id_technician, the info and internal_info texts, and five
 * DateTime columns from handle_time to departure_time. CreateByIdRequest and CreateByIdTechnician
 * each wrap the caller's int with the matching column in a RelationalCondition without an
 * operator. Together they let a caller narrow escalations to one request or to one technician.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreCondition = LanmeRel.Core.Data.RelationalCondition;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdRequestEscalation : AbstractTable
	{
		public const string Table = "hd_request_escalation";

		public const string ColumnId = "id";
		public const string ColumnIdRequest = "id_request";
		public const string ColumnIdTechnician = "id_technician";
		public const string ColumnInfo = "info";
		public const string ColumnInternalInfo = "internal_info";
		public const string ColumnHandleTime = "handle_time";
		public const string ColumnWorkStartTime = "work_start_time";
		public const string ColumnWorkEndTime = "work_end_time";
		public const string ColumnArriveTime = "arrive_time";
		public const string ColumnDepartureTime = "departure_time";

		/// <summary>
		/// The two filters below index Columns by ColumnIdRequest and ColumnIdTechnician, so those
		/// constants must match the names registered here.
		/// </summary>
		private THdRequestEscalation() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnIdRequest, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIdTechnician, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnInfo, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnInternalInfo, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnHandleTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnWorkStartTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnWorkEndTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnArriveTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnDepartureTime, DataType.DateTime));
		}

		private static THdRequestEscalation instance = new THdRequestEscalation();
		public static THdRequestEscalation Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// No relation to THdRequest is declared in this class, so this condition works on the
		/// escalation table's own id_request column only.
		/// </summary>
		public DbCoreCondition CreateByIdRequest(int idRequest)
		{
			return new DbCoreCondition(idRequest, Columns[ColumnIdRequest]);
		}

		/// <summary>
		/// Filters on the escalation row's own id_technician, which is separate from the
		/// id_technician column in hd_request.
		/// </summary>
		public DbCoreCondition CreateByIdTechnician(int idTechnician)
		{
			return new DbCoreCondition(idTechnician, Columns[ColumnIdTechnician]);
		}
	}
}
