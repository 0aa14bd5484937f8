using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// Description of EmployeeTechnologyTable.
    /// </summary>
    public sealed class EmployeeTechnologyTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_employee_technology";

        /// <summary>
        /// Identity primary key column.
        /// </summary>
        public const string ColumnId = "id";
        /// <summary>
        /// Holds the employee id; the column is named technician although it refers to the
        /// employee.
        /// </summary>
        public const string ColumnIdTechnician = "id_technician";
        public const string ColumnIdTechnology = "id_technology";
        /// <summary>
        /// Stored as Int16, matching the nullable short EskalLevel property.
        /// </summary>
        public const string ColumnEskalLevel = "eskal_level";

        private EmployeeTechnologyTable() :
            base(Table)
        {
            this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
            this.Columns.Add(new PersistentTableColumn(ColumnIdTechnician, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdTechnology, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnEskalLevel, DbType.Int16));
        }

        /// <summary>
        /// Created once when the type is first used; every caller shares this column list.
        /// </summary>
        static EmployeeTechnologyTable instance = new EmployeeTechnologyTable();

        /// <summary>
        /// Gets single instance of the EmployeeTechnologyTable object
        /// </summary>
        public static EmployeeTechnologyTable Instance
        {
            get { return EmployeeTechnologyTable.instance; }
        }


        /// <summary>
        /// Gets value comparison object for the IdEmployee column & equals operator.
        /// </summary>
        /// <param name="idEmployee">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdEmployeePredicate(int idEmployee)
        {
            // Filters qualifications by employee through the id_technician column.
            return new PersistentMemberPredicate(idEmployee, this.Columns[ColumnIdTechnician]);
        }
    }
}
