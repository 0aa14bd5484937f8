using System;
using N0.N3.N6;
using N0.N3;
using T69 = N0.N3.N6.AggregateFunction;
using T70 = N0.N3.N6.TableColumn;
using T72 = N0.N3.N6.SortOrder;
using T73 = N0.N3.N6.TableOrderByColumn;
using T102 = N0.N3.N6.Relation;
using T298 = LanmeRel.HelpDesk.Data.AgreementTable;
using T300 = LanmeRel.HelpDesk.Data.THdRequest;

namespace N0.N1.N13
{
    /// <summary>
    /// Represents the AgreementRequestCountTable DataTable class.
    /// </summary>
    public sealed class AgreementRequestCountTable : T62
    {
        /// <summary>
        /// Alias of the aggregated column; code that reads the result must use this constant and
        /// not the column name.
        /// </summary>
        public const string ColumnRequestCount = "RequestCount";

        private AgreementRequestCountTable() : base("hd_request")
        {
            T70 pin = T300.Instance.Columns["pin"];

            Columns.Add(pin);
            // Counts pin values under the alias above, so each row gives the number of requests
            // per pin.
            Columns.Add(new T70(pin.Name, pin.TableName, T69.Count, ColumnRequestCount));
            Columns.Add(T298.Instance.Columns["name"]);

            Relations.Add(new T102(T298.Instance, pin));

            // Every selected column that is not aggregated must be grouped, so pin and name are
            // both listed here; dropping one makes the query invalid.
            GroupByColumns.Add(T300.Instance.Columns["pin"]);
            GroupByColumns.Add(T298.Instance.Columns["name"]);

            // Sorted by name rather than pin, so the list reads alphabetically.
            OrderByColumns.Add(new T73(T298.Instance.Columns["name"], T72.Asc));
        }

        private static AgreementRequestCountTable instance = new AgreementRequestCountTable();
        public static AgreementRequestCountTable Instance { get { return instance; } }
    }
}
