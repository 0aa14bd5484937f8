/*
 * Defines a read over hd_request_escalation that takes columns from the escalation table, the
 * request table and the project table, joins the latter two in, and sorts by newest handling time
 * first. The constructor looks its columns up by name on the other tables' Instance singletons,
 * and the static field builds the single instance once.
 */
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Data;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentTableRelation = LanmeRel.Core.Data.Relation;
using PersistentTableSortColumn = LanmeRel.Core.Data.TableOrderByColumn;
using RequestData = LanmeRel.HelpDesk.Data.THdRequest;
using RequestCommunicationData = LanmeRel.HelpDesk.Data.THdRequestEscalation;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// EscalatedRequestTable defines database structure and behavior of the view EscalatedRequest.
    /// </summary>
    public sealed class EscalatedRequestTable : PersistentTable
    {
        private EscalatedRequestTable() :
            base("hd_request_escalation")
        {
            this.Columns.Add(RequestCommunicationData.Instance.Columns["id"]);
            this.Columns.Add(RequestCommunicationData.Instance.Columns["id_request"]);
            // The request's id_project is both shown and used below as the join key into
            // ProjectTable, so it is kept in a variable.
            PersistentTableColumn projectId = RequestData.Instance.Columns["id_project"];
            this.Columns.Add(projectId);
            this.Columns.Add(RequestCommunicationData.Instance.Columns["handle_time"]);
            this.Columns.Add(RequestData.Instance.Columns["level_estimated_time"]);
            this.Columns.Add(ProjectTable.Instance.Columns["name"]);
            // This is the same lookup as the id_request column added above, and here it serves as
            // the key that joins the request table.
            PersistentTableColumn requestId = RequestCommunicationData.Instance.Columns["id_request"];
            this.Relations.Add(new PersistentTableRelation(RequestData.Instance, requestId));
            this.Relations.Add(new PersistentTableRelation(ProjectTable.Instance, projectId));
            // Desc puts the most recently handled escalation first.
            this.OrderByColumns.Add(new PersistentTableSortColumn(RequestCommunicationData.Instance.Columns["handle_time"], SortOrder.Desc));
        }

        static EscalatedRequestTable instance = new EscalatedRequestTable();

        /// <summary>
        /// Gets single instance of the EscalatedRequestTable object
        /// </summary>
        public static EscalatedRequestTable Instance
        {
            get { return EscalatedRequestTable.instance; }
        }
    }
}
