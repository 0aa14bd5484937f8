/*
 * Defines a singleton view over hd_request that selects seven request columns plus the agreement
 * name. The agreement name is reached through a relation on the request's pin, and rows are sorted
 * by request id in ascending order.
 */
using LanmeRel.Core.Data;
using LanmeRel.Core;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// Table with basic requests data
    /// </summary>
    public sealed class RequestAgreementTable : MapTable
    {       
        private RequestAgreementTable() : base("hd_request")
        {
            // These columns are taken from the THdRequest singleton rather than redefined, so
            // their names and types follow that table.
            Columns.Add(THdRequest.Instance.Columns["id"]);
            Columns.Add(THdRequest.Instance.Columns["id_project"]);
            Columns.Add(THdRequest.Instance.Columns["level_estimated_time"]);
            Columns.Add(THdRequest.Instance.Columns["request_time"]);
            Columns.Add(THdRequest.Instance.Columns["action_end_time"]);
            Columns.Add(THdRequest.Instance.Columns["put_off_time"]);
            Columns.Add(THdRequest.Instance.Columns["service_level_limit"]);

            // The pin column is used only to build the relation to the agreement table and is
            // never added to the selected columns.
            TableColumn pin = THdRequest.Instance.Columns["pin"];

            Columns.Add(AgreementTable.Instance.Columns["name"]);

            Relations.Add(new Relation(AgreementTable.Instance, pin));

            OrderByColumns.Add(new TableOrderByColumn(THdRequest.Instance.Columns["id"], SortOrder.Asc));
        }

        private static RequestAgreementTable instance = new RequestAgreementTable();
        public static RequestAgreementTable Instance { get { return instance; } }
    }
}
