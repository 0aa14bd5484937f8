/*
 * Defines a single-table read over hd_request that selects seven request columns, borrowed by name
 * from RequestData.Instance, and orders rows by request id ascending. No relations are added, so
 * no other table is joined.
 */
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// RequestAgreementResultTable defines database structure and behavior of the view RequestAgreementResult.
    /// </summary>
    public sealed class RequestAgreementResultTable : PersistentTable
    {
        private RequestAgreementResultTable() :
            base("hd_request")
        {
            // Each lookup uses the literal column name, so it must match the name the request
            // table registered for that column.
            this.Columns.Add(RequestData.Instance.Columns["id"]);
            this.Columns.Add(RequestData.Instance.Columns["id_project"]);
            this.Columns.Add(RequestData.Instance.Columns["level_estimated_time"]);
            this.Columns.Add(RequestData.Instance.Columns["request_time"]);
            this.Columns.Add(RequestData.Instance.Columns["action_end_time"]);
            this.Columns.Add(RequestData.Instance.Columns["put_off_time"]);
            this.Columns.Add(RequestData.Instance.Columns["service_level_limit"]);
            // Asc on id returns requests in id order, so 5 comes before 12.
            this.OrderByColumns.Add(new PersistentTableSortColumn(RequestData.Instance.Columns["id"], SortOrder.Asc));
        }

        static RequestAgreementResultTable instance = new RequestAgreementResultTable();

        /// <summary>
        /// Gets single instance of the RequestAgreementResultTable object
        /// </summary>
        public static RequestAgreementResultTable Instance
        {
            get { return RequestAgreementResultTable.instance; }
        }
    }
}
