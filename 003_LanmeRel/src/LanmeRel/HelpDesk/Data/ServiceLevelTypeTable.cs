/*
 * Maps hd_service_level_type as a singleton MapTable. It holds an id, a type and a name, followed
 * by three numbered groups of limit_NM and time_NM columns. Groups 1 and 2 each hold seven limit
 * columns stored as short and seven time columns stored as strings. Group 3 holds only its seven
 * limit columns. The private constructor adds all 38 columns in the order the constants are
 * declared, and the static instance is the only way to reach them.
 */
using System;
using LanmeRel.Core.Data;
using LanmeRel.Core;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// Represents the ServiceLevelTypeTable DataTable class.
    /// </summary>
    public sealed class ServiceLevelTypeTable : MapTable
    {
        /// <summary>
        /// The table and column names are public constants, so other code can name a column without
        /// repeating its string. Each constant here is added exactly once in the constructor.
        /// </summary>
        public const string Table = "hd_service_level_type";

        public const string ColumnId = "id";
        public const string ColumnType = "type";
        public const string ColumnName = "name";
        /// <summary>
        /// The first digit after limit_ or time_ picks the group, and the second digit runs from 1
        /// to 7 within it. So limit_11 through limit_17 form one set of seven.
        /// </summary>
        public const string ColumnLimit11 = "limit_11";
        public const string ColumnLimit12 = "limit_12";
        public const string ColumnLimit13 = "limit_13";
        public const string ColumnLimit14 = "limit_14";
        public const string ColumnLimit15 = "limit_15";
        public const string ColumnLimit16 = "limit_16";
        public const string ColumnLimit17 = "limit_17";
        /// <summary>
        /// Time columns are declared as String, unlike the short limit columns beside them, so
        /// whatever they hold is read and written as text.
        /// </summary>
        public const string ColumnTime11 = "time_11";
        public const string ColumnTime12 = "time_12";
        public const string ColumnTime13 = "time_13";
        public const string ColumnTime14 = "time_14";
        public const string ColumnTime15 = "time_15";
        public const string ColumnTime16 = "time_16";
        public const string ColumnTime17 = "time_17";
        public const string ColumnLimit21 = "limit_21";
        public const string ColumnLimit22 = "limit_22";
        public const string ColumnLimit23 = "limit_23";
        public const string ColumnLimit24 = "limit_24";
        public const string ColumnLimit25 = "limit_25";
        public const string ColumnLimit26 = "limit_26";
        public const string ColumnLimit27 = "limit_27";
        public const string ColumnTime21 = "time_21";
        public const string ColumnTime22 = "time_22";
        public const string ColumnTime23 = "time_23";
        public const string ColumnTime24 = "time_24";
        public const string ColumnTime25 = "time_25";
        public const string ColumnTime26 = "time_26";
        public const string ColumnTime27 = "time_27";
        /// <summary>
        /// Group 3 closes the list with limit_31 through limit_37 and has no matching time_3x
        /// constants.
        /// </summary>
        public const string ColumnLimit31 = "limit_31";
        public const string ColumnLimit32 = "limit_32";
        public const string ColumnLimit33 = "limit_33";
        public const string ColumnLimit34 = "limit_34";
        public const string ColumnLimit35 = "limit_35";
        public const string ColumnLimit36 = "limit_36";
        public const string ColumnLimit37 = "limit_37";

        private ServiceLevelTypeTable() : base(Table)
        {
            // Only id uses the four-argument constructor with both flags set; the other 37 columns
            // give just a name and a type.
            Columns.Add(new TableColumn(ColumnId, DataType.Int, true, true));
            // The type column holds the service-level type number (1 to 8), and each limit a number of
            // hours; both are read and written as short.
            Columns.Add(new TableColumn(ColumnType, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnName, DataType.String));            
            Columns.Add(new TableColumn(ColumnLimit11, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit12, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit13, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit14, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit15, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit16, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit17, DataType.DataTypeShort));
            // In group 1 the seven limit columns come first, then the seven time columns in the
            // same 1 to 7 order. Group 2 repeats this layout.
            Columns.Add(new TableColumn(ColumnTime11, DataType.String));            
            Columns.Add(new TableColumn(ColumnTime12, DataType.String));
            Columns.Add(new TableColumn(ColumnTime13, DataType.String));
            Columns.Add(new TableColumn(ColumnTime14, DataType.String));
            Columns.Add(new TableColumn(ColumnTime15, DataType.String));
            Columns.Add(new TableColumn(ColumnTime16, DataType.String));
            Columns.Add(new TableColumn(ColumnTime17, DataType.String));
            Columns.Add(new TableColumn(ColumnLimit21, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit22, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit23, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit24, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit25, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit26, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit27, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnTime21, DataType.String));
            Columns.Add(new TableColumn(ColumnTime22, DataType.String));
            Columns.Add(new TableColumn(ColumnTime23, DataType.String));
            Columns.Add(new TableColumn(ColumnTime24, DataType.String));
            Columns.Add(new TableColumn(ColumnTime25, DataType.String));
            Columns.Add(new TableColumn(ColumnTime26, DataType.String));
            Columns.Add(new TableColumn(ColumnTime27, DataType.String));
            // The last seven columns are group 3's limits, all of type short, which brings the
            // table to 38 columns.
            Columns.Add(new TableColumn(ColumnLimit31, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit32, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit33, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit34, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit35, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit36, DataType.DataTypeShort));
            Columns.Add(new TableColumn(ColumnLimit37, DataType.DataTypeShort));
        }

        /// <summary>
        /// The static field initializer builds the one instance from the private constructor, so
        /// every caller shares the same column list.
        /// </summary>
        private static ServiceLevelTypeTable instance = new ServiceLevelTypeTable();
        public static ServiceLevelTypeTable Instance { get { return instance; } }
    }
}
