/*
 * Defines a singleton query over hd_request that counts requests per pin. It joins the agreement
 * table for the agreement name, groups by pin and agreement name, and sorts rows by that name in
 * ascending order.
 */
using System;
using LanmeRel.Core.Data;
using LanmeRel.Core;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// Represents the AgreementRequestCountTable DataTable class.
    /// </summary>
    public sealed class AgreementRequestCountTable : MapTable
    {
        public const string ColumnRequestCount = "RequestCount";

        private AgreementRequestCountTable() : base("hd_request")
        {
            TableColumn pin = THdRequest.Instance.Columns["pin"];

            Columns.Add(pin);
            // The count reuses the pin column's name and table with the Count aggregate, under the
            // alias ColumnRequestCount. For example, three requests with pin 7 give one row
            // holding 7, 3 and the agreement name.
            Columns.Add(new TableColumn(pin.Name, pin.TableName, AggregateFunction.Count, ColumnRequestCount));
            Columns.Add(AgreementTable.Instance.Columns["name"]);

            Relations.Add(new Relation(AgreementTable.Instance, pin));

            GroupByColumns.Add(THdRequest.Instance.Columns["pin"]);
            GroupByColumns.Add(AgreementTable.Instance.Columns["name"]);

            OrderByColumns.Add(new TableOrderByColumn(AgreementTable.Instance.Columns["name"], SortOrder.Asc));
        }

        private static AgreementRequestCountTable instance = new AgreementRequestCountTable();
        public static AgreementRequestCountTable Instance { get { return instance; } }
    }
}
