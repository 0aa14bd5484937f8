using N0.N3.N6;
using N0.N3;
using T70 = N0.N3.N6.TableColumn;
using T72 = N0.N3.N6.SortOrder;
using T73 = N0.N3.N6.TableOrderByColumn;
using T102 = N0.N3.N6.Relation;
using T298 = LanmeRel.HelpDesk.Data.AgreementTable;
using T300 = LanmeRel.HelpDesk.Data.THdRequest;

namespace N0.N1.N13
{
    /// <summary>
    /// Table with basic requests data
    /// </summary>
    public sealed class RequestAgreementTable : T62
    {       
        /// <summary>
        /// Reuses the column objects of the request table instead of declaring new ones, so this
        /// view always matches that definition.
        /// </summary>
        private RequestAgreementTable() : base("hd_request")
        {
            Columns.Add(T300.Instance.Columns["id"]);
            Columns.Add(T300.Instance.Columns["id_project"]);
            Columns.Add(T300.Instance.Columns["level_estimated_time"]);
            Columns.Add(T300.Instance.Columns["request_time"]);
            Columns.Add(T300.Instance.Columns["action_end_time"]);
            Columns.Add(T300.Instance.Columns["put_off_time"]);
            Columns.Add(T300.Instance.Columns["service_level_limit"]);

            // The pin column is never selected; it is fetched only to serve as the join key to the
            // next table.
            T70 pin = T300.Instance.Columns["pin"];

            Columns.Add(T298.Instance.Columns["name"]);

            // Without this relation the name column would come from a table that is not joined.
            Relations.Add(new T102(T298.Instance, pin));

            // Ascending by id keeps the result order the same between loads.
            OrderByColumns.Add(new T73(T300.Instance.Columns["id"], T72.Asc));
        }

        private static RequestAgreementTable instance = new RequestAgreementTable();
        public static RequestAgreementTable Instance { get { return instance; } }
    }
}
