using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// EquipmentData defines database structure and behavior of the table Equipment.
    /// </summary>
    public sealed class EquipmentTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_equipment";

        /// <summary>
        /// Identity primary key column.
        /// </summary>
        public const string ColumnId = "id";
        public const string ColumnIdTechnology = "id_technology";
        public const string ColumnName = "name";

        /// <summary>
        /// Columns are defined in the same order as the constants above.
        /// </summary>
        private EquipmentTable() :
            base(Table)
        {
            this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
            this.Columns.Add(new PersistentTableColumn(ColumnIdTechnology, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnName, DbType.String));
        }

        /// <summary>
        /// Created once when the type is first used; every caller shares this column list.
        /// </summary>
        static EquipmentTable instance = new EquipmentTable();

        /// <summary>
        /// Gets single instance of the EquipmentData object
        /// </summary>
        public static EquipmentTable Instance
        {
            get { return EquipmentTable.instance; }
        }

        /// <summary>
        /// Gets value comparison object for the IdTechnology column & equals operator.
        /// </summary>
        /// <param name="idTechnology">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdTechnologyPredicate(int idTechnology)
        {
            // Matches equipment belonging to one technology.
            return new PersistentMemberPredicate(idTechnology, this.Columns[ColumnIdTechnology]);
        }
    }
}
