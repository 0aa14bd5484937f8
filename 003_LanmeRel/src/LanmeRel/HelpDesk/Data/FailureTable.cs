using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// FailureData defines database structure and behavior of the view Failure.
    /// </summary>
    public sealed class FailureTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_failure";

        /// <summary>
        /// Identity primary key column.
        /// </summary>
        public const string ColumnId = "id";
        public const string ColumnIdEquipment = "id_equipment";
        public const string ColumnName = "name";
        /// <summary>
        /// Two free-text instruction columns, one for the operator and one for the technician.
        /// </summary>
        public const string ColumnOperatorHelp = "operator_help";
        public const string ColumnTechnicianInstruction = "technician_instruction";

        /// <summary>
        /// Columns are defined in the same order as the constants above.
        /// </summary>
        private FailureTable() :
            base(Table)
        {
            this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
            this.Columns.Add(new PersistentTableColumn(ColumnIdEquipment, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnName, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnOperatorHelp, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnTechnicianInstruction, DbType.String));
        }

        /// <summary>
        /// Created once when the type is first used; every caller shares this column list.
        /// </summary>
        static FailureTable instance = new FailureTable();

        /// <summary>
        /// Gets single instance of the FailureData object
        /// </summary>
        public static FailureTable Instance
        {
            // The shared column definitions are returned.
            get { return FailureTable.instance; }
        }

        /// <summary>
        /// Gets value comparison object for the IdEquipment column & equals operator.
        /// </summary>
        /// <param name="idEquipment">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdEquipmentPredicate(int idEquipment)
        {
            // Matches failures of one piece of equipment.
            return new PersistentMemberPredicate(idEquipment, this.Columns[ColumnIdEquipment]);
        }
    }
}
