/*
 * Describes the "cdr" table of call records to the data layer as one shared MapTable with seven
 * columns, and builds query conditions tied to those columns. The constructor is private, so
 * callers reach the table through Instance and combine the returned conditions when filtering
 * calls. The call date is filtered by an interval and four text columns by like matching.
 */
using System;
using LanmeRel.Core.Data;
using LanmeRel.Core;

namespace LanmeRel.HelpDesk.Data
{
    public sealed class CallDetailRecordTable : MapTable
    {
        public const string Table = "cdr";

        public const string ColumnUniqueId = "unique_id";
        public const string ColumnCalldate = "calldate";
        public const string ColumnBillsec = "billsec";
        public const string ColumnUserfield = "userfield";
        public const string ColumnCallType = "call_type";
        public const string ColumnSrc = "src";
        public const string ColumnDst = "dst";

        /// <summary>
        /// Passes the table name to the base class and then registers every column with its data
        /// type.
        /// </summary>
        private CallDetailRecordTable() : base(Table)
        {
            // The unique id column is the only one created with the extra flags, which makes it
            // the key of this table rather than the call type.
            Columns.Add(new TableColumn(ColumnCallType, DataType.String));
            Columns.Add(new TableColumn(ColumnUniqueId, DataType.String, true, false));
            Columns.Add(new TableColumn(ColumnCalldate, DataType.Date));
            Columns.Add(new TableColumn(ColumnBillsec, DataType.Int));
            Columns.Add(new TableColumn(ColumnUserfield, DataType.String));
            Columns.Add(new TableColumn(ColumnSrc, DataType.String));
            Columns.Add(new TableColumn(ColumnDst, DataType.String));
        }

        /// <summary>
        /// Created once when the class is initialized, so all callers share the same column list.
        /// </summary>
        private static CallDetailRecordTable instance = new CallDetailRecordTable();
        public static CallDetailRecordTable Instance { get { return instance; } }

        /// <summary>
        /// Each helper looks its column up by name, so the constant used must match one added in
        /// the constructor.
        /// </summary>
        public FilterByInterval WithCalldateBetween(DateTime? calldateFrom, DateTime? calldateTo) { return new FilterByInterval(calldateFrom, calldateTo, Columns[ColumnCalldate]); }
        /// <summary>
        /// The call type column has no matching helper, so no condition is built for it here.
        /// </summary>
        public LikeCondition WithUniqueId(string uniqueId) { return new LikeCondition(uniqueId, Columns[ColumnUniqueId]); }
        public LikeCondition WithSrc(string src) { return new LikeCondition(src, Columns[ColumnSrc]); }
        public LikeCondition WithDst(string dst) { return new LikeCondition(dst, Columns[ColumnDst]); }
        public LikeCondition WithUserfield(string userfield) { return new LikeCondition(userfield, Columns[ColumnUserfield]); }
    }
}
