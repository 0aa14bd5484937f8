using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using PersistentMemberStringPredicate = LanmeRel.Core.Data.LikeCondition;
using PersistentMemberDatePredicate = LanmeRel.Core.Data.FilterByDate;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// ProjectData defines database structure and behavior of the table Project.
    /// </summary>
    public sealed class ProjectTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_project";

        /// <summary>
        /// Identity primary key column.
        /// </summary>
        public const string ColumnId = "id";
        public const string ColumnIdProjectGroup = "id_project_group";
        public const string ColumnIdProjectManager = "id_project_manager";
        public const string ColumnIdCustomer = "id_customer";
        public const string ColumnName = "name";
        public const string ColumnCreated = "created";

        /// <summary>
        /// Columns are defined in the same order as the constants above.
        /// </summary>
        private ProjectTable() :
            base(Table)
        {
            this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
            this.Columns.Add(new PersistentTableColumn(ColumnIdProjectGroup, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdProjectManager, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdCustomer, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnName, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnCreated, DbType.DateTime));
        }

        /// <summary>
        /// Created once when the type is first used; every caller shares this column list.
        /// </summary>
        static ProjectTable instance = new ProjectTable();

        /// <summary>
        /// Gets single instance of the ProjectData object
        /// </summary>
        public static ProjectTable Instance
        {
            get { return ProjectTable.instance; }
        }

        /// <summary>
        /// Gets value comparison object for the IdProjectGroup column & equals operator.
        /// </summary>
        /// <param name="idProjectGroup">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdProjectGroupPredicate(int idProjectGroup)
        {
            // Matches projects belonging to one project group.
            return new PersistentMemberPredicate(idProjectGroup, this.Columns[ColumnIdProjectGroup]);
        }
        /// <summary>
        /// Gets value comparison object for the Name column & equals operator.
        /// </summary>
        /// <param name="name">Value that will be compared to the content of the column.</param>
        public PersistentMemberStringPredicate GetNamePredicate(string name)
        {
            // Builds a string comparison on name; how it matches depends on
            // PersistentMemberStringPredicate.
            return new PersistentMemberStringPredicate(name, this.Columns[ColumnName]);
        }

        /// <summary>
        /// Gets value comparison object for the IdCustomer column & equals operator.
        /// </summary>
        /// <param name="idCustomer">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdCustomerPredicate(int idCustomer)
        {
            // Matches projects of one customer.
            return new PersistentMemberPredicate(idCustomer, this.Columns[ColumnIdCustomer]);
        }
        /// <summary>
        /// Gets value comparison object for the IdProjectManager column & equals operator.
        /// </summary>
        /// <param name="idProjectManager">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdProjectManagerPredicate(int idProjectManager)
        {
            // Matches projects of one project manager.
            return new PersistentMemberPredicate(idProjectManager, this.Columns[ColumnIdProjectManager]);
        }
        /// <summary>
        /// Gets value comparison object for the CreatedDate column & equals.
        /// </summary>
        /// <param name="createdDate">Value that will be compared to the content of the column.</param>
        public PersistentMemberDatePredicate GetCreatedDatePredicate(DateTime createdDate)
        {
            // Only year, month and day are passed, so the time of day is ignored. For example,
            // 2024-03-05 17:40 matches any created value on that day.
            return new PersistentMemberDatePredicate(createdDate.Year, createdDate.Month, createdDate.Day, this.Columns[ColumnCreated]);
        }
    }
}
