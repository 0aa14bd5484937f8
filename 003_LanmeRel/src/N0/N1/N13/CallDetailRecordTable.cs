using System;
using N0.N3.N6;
using N0.N3;
using T7 = LanmeRel.Core.DataType;
using T70 = N0.N3.N6.TableColumn;
using T96 = N0.N3.N6.LikeCondition;
using T101 = N0.N3.N6.FilterByInterval;

namespace N0.N1.N13
{
    /// <summary>
    /// Describes the call record table read from the telephony store; the column constants are the
    /// names queried, so renaming one changes the query.
    /// </summary>
    public sealed class CallDetailRecordTable : T62
    {
        public const string Table = "cdr";

        public const string ColumnUniqueId = "unique_id";
        public const string ColumnCalldate = "calldate";
        public const string ColumnBillsec = "billsec";
        public const string ColumnUserfield = "userfield";
        public const string ColumnCallType = "call_type";
        public const string ColumnSrc = "src";
        public const string ColumnDst = "dst";

        private CallDetailRecordTable() : base(Table)
        {
            // The unique id column is the only one created with the extra flags, which makes it
            // the key of this table rather than the call type.
            Columns.Add(new T70(ColumnCallType, T7.String));
            Columns.Add(new T70(ColumnUniqueId, T7.String, true, false));
            Columns.Add(new T70(ColumnCalldate, T7.Date));
            Columns.Add(new T70(ColumnBillsec, T7.Int));
            Columns.Add(new T70(ColumnUserfield, T7.String));
            Columns.Add(new T70(ColumnSrc, T7.String));
            Columns.Add(new T70(ColumnDst, T7.String));
        }

        /// <summary>
        /// Created once when the class is first used; the constructor is private, so every filter
        /// below uses these same column objects.
        /// </summary>
        private static CallDetailRecordTable instance = new CallDetailRecordTable();
        public static CallDetailRecordTable Instance { get { return instance; } }

        /// <summary>
        /// Either bound may be null; what an open bound means is decided by the range filter, not
        /// here.
        /// </summary>
        public T101 WithCalldateBetween(DateTime? calldateFrom, DateTime? calldateTo) { return new T101(calldateFrom, calldateTo, Columns[ColumnCalldate]); }
        public T96 WithUniqueId(string uniqueId) { return new T96(uniqueId, Columns[ColumnUniqueId]); }
        public T96 WithSrc(string src) { return new T96(src, Columns[ColumnSrc]); }
        public T96 WithDst(string dst) { return new T96(dst, Columns[ColumnDst]); }
        public T96 WithUserfield(string userfield) { return new T96(userfield, Columns[ColumnUserfield]); }
    }
}
