/*
 * Maps the hd_request_customer_communication table: nine columns registered in the constructor on
 * one shared instance, plus a helper that builds a condition on id_request so a request's
 * communication rows can be selected. The Column constants are both the database names and the
 * keys the helper uses to find columns after registration.
 */
using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// RequestCommunicationData defines database structure and behavior of the table RequestCommunication.
    /// </summary>
    public sealed class RequestCommunicationTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_request_customer_communication";

        /// <summary>
        /// Each constant is used twice, once when the column is added and once when it is looked up
        /// through Columns[...], so the two stay in step only through these constants.
        /// </summary>
        public const string ColumnId = "id";
        public const string ColumnIdRequest = "id_request";
        public const string ColumnCommunicationTime = "communication_time";
        public const string ColumnPerson = "person";
        public const string ColumnDescription = "description";
        public const string ColumnIdCommunicationType = "id_communication_type";
        public const string ColumnIdDeliveredMessage = "id_delivered_message";
        public const string ColumnIdSentMessage = "id_sent_message";
        public const string ColumnIdCall = "id_call";

        private RequestCommunicationTable() :
            base(Table)
        {
            // Only the id column passes the two extra true arguments; every other column uses the
            // plain name-and-type form.
            this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
            this.Columns.Add(new PersistentTableColumn(ColumnIdRequest, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnCommunicationTime, DbType.DateTime));
            this.Columns.Add(new PersistentTableColumn(ColumnPerson, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnDescription, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnIdCommunicationType, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdDeliveredMessage, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdSentMessage, DbType.Int32));
            // id_call is declared as a string, unlike the other id_ columns, which are Int32.
            this.Columns.Add(new PersistentTableColumn(ColumnIdCall, DbType.String));
        }

        static RequestCommunicationTable instance = new RequestCommunicationTable();

        /// <summary>
        /// Gets single instance of the RequestCommunicationData object
        /// </summary>
        public static RequestCommunicationTable Instance
        {
            get { return RequestCommunicationTable.instance; }
        }


        /// <summary>
        /// Gets value comparison object for the IdRequest column & equals operator.
        /// </summary>
        /// <param name="idRequest">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdRequestPredicate(int idRequest)
        {
            // Uses the two-argument condition form, which the doc comment describes as equals, so
            // GetIdRequestPredicate(42) yields a condition on rows whose id_request is 42.
            return new PersistentMemberPredicate(idRequest, this.Columns[ColumnIdRequest]);
        }
    }
}
