/*
 * Builds a grouped report over hd_request that counts requests per technician and shows each
 * technician's name, personal number and locality code. Requests join to EmployeeTable on
 * id_technician, and the employee's id_locality then joins to the locality table, so the second
 * relation depends on the first. Results are grouped on every selected plain column and sorted by
 * employee name.
 */
using System;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Data;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentTableRelation = LanmeRel.Core.Data.Relation;
using PersistentTableSortColumn = LanmeRel.Core.Data.TableOrderByColumn;
using PersistentDataAggregateFunction = LanmeRel.Core.Data.AggregateFunction;
using RequestData = LanmeRel.HelpDesk.Data.THdRequest;
using LocalityData = LanmeRel.HelpDesk.Data.THdLocality;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// RequestResultTable defines database structure and behavior of the view RequestResult.
    /// </summary>
    public sealed class RequestResultTable : PersistentTable
    {
        /// <summary>
        /// Name of the column.
        /// </summary>
        public const string ColumnRequestCount = "RequestCount";

        private RequestResultTable() :
            base("hd_request")
        {
            PersistentTableColumn employeeId = RequestData.Instance.Columns["id_technician"];
            PersistentTableColumn localityId = EmployeeTable.Instance.Columns["id_locality"];
            PersistentTableColumn localityCode = LocalityData.Instance.Columns["code"];
            PersistentTableColumn employeeName = EmployeeTable.Instance.Columns["name"];
            PersistentTableColumn employeePNumber = EmployeeTable.Instance.Columns["personal_number"];
            this.Columns.Add(employeeId);
            // Adds a second column on the same id_technician field, wrapped in a Count aggregate
            // and exposed under the RequestCount alias. A technician with three requests yields
            // one row whose RequestCount is 3.
            this.Columns.Add(new PersistentTableColumn(employeeId.Name, employeeId.TableName, PersistentDataAggregateFunction.Count, ColumnRequestCount));
            this.Columns.Add(employeeName);
            this.Columns.Add(employeePNumber);
            this.Columns.Add(localityCode);
            this.Relations.Add(new PersistentTableRelation(EmployeeTable.Instance, employeeId));
            this.Relations.Add(new PersistentTableRelation(LocalityData.Instance, localityId));
            // Every selected column that is not aggregated is grouped on, as SQL requires.
            // localityId only drives the join and is not selected, so it is not grouped.
            this.GroupByColumns.Add(employeeId);
            this.GroupByColumns.Add(employeeName);
            this.GroupByColumns.Add(employeePNumber);
            this.GroupByColumns.Add(localityCode);
            this.OrderByColumns.Add(new PersistentTableSortColumn(employeeName, SortOrder.Asc));
        }

        static RequestResultTable instance = new RequestResultTable();

        /// <summary>
        /// Gets single instance of the RequestResultTable object
        /// </summary>
        public static RequestResultTable Instance
        {
            get { return RequestResultTable.instance; }
        }
    }
}
