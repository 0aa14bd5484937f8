using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using PersistentMemberStringPredicate = LanmeRel.Core.Data.LikeCondition;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// EmployeeInfoData defines database structure and behavior of the table Employee.
    /// </summary>
    public sealed class EmployeeTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_employee";

        /// <summary>
        /// Identity primary key column.
        /// </summary>
        public const string ColumnId = "id";
        public const string ColumnIdLocality = "id_locality";
        /// <summary>
        /// Refers to another employee as the chief.
        /// </summary>
        public const string ColumnIdChief = "id_chief";
        /// <summary>
        /// Stored as Int32, so a personal number with leading zeros loses them.
        /// </summary>
        public const string ColumnPersonalNumber = "personal_number";
        public const string ColumnName = "name";
        public const string ColumnDepartment = "department";
        public const string ColumnAddress = "address";
        public const string ColumnTown = "town";
        public const string ColumnZipCode = "zip_code";
        public const string ColumnPhone = "phone";
        public const string ColumnCar = "car";
        public const string ColumnIsCurrent = "is_current";
        public const string ColumnEmail = "email";
        /// <summary>
        /// This integer column is registered with the other columns.
        /// </summary>
        public const string ColumnRowNumber = "row_number";

        /// <summary>
        /// Columns are defined in the same order as the constants above; the report views reuse
        /// id_locality, name and personal_number from here.
        /// </summary>
        private EmployeeTable() :
            base(Table)
        {
            this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
            this.Columns.Add(new PersistentTableColumn(ColumnIdLocality, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdChief, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnPersonalNumber, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnName, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnDepartment, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnAddress, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnTown, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnZipCode, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnPhone, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnCar, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnIsCurrent, DbType.Boolean));
            this.Columns.Add(new PersistentTableColumn(ColumnEmail, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnRowNumber, DbType.Int32));
        }

        /// <summary>
        /// Created once when the type is first used; every caller shares this column list.
        /// </summary>
        static EmployeeTable instance = new EmployeeTable();

        /// <summary>
        /// Gets single instance of the EmployeeInfoData object
        /// </summary>
        public static EmployeeTable Instance
        {
            get { return EmployeeTable.instance; }
        }

        /// <summary>
        /// Gets value comparison object for the IdLocality column & equals operator.
        /// </summary>
        /// <param name="idLocality">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdLocalityPredicate(int idLocality)
        {
            // Matches employees of one locality.
            return new PersistentMemberPredicate(idLocality, this.Columns[ColumnIdLocality]);
        }
        /// <summary>
        /// Gets value comparison object for the PersonalNumber column & equals operator.
        /// </summary>
        /// <param name="personalNumber">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetPersonalNumberPredicate(int personalNumber)
        {
            // Performs an exact integer comparison on personal_number.
            return new PersistentMemberPredicate(personalNumber, this.Columns[ColumnPersonalNumber]);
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
        /// Gets value comparison object for the Department column & equals operator.
        /// </summary>
        /// <param name="department">Value that will be compared to the content of the column.</param>
        public PersistentMemberStringPredicate GetDepartmentPredicate(string department)
        {
            // Builds a string comparison on department.
            return new PersistentMemberStringPredicate(department, this.Columns[ColumnDepartment]);
        }
        /// <summary>
        /// Gets value comparison object for the Address column & equals operator.
        /// </summary>
        /// <param name="address">Value that will be compared to the content of the column.</param>
        public PersistentMemberStringPredicate GetAddressPredicate(string address)
        {
            // Builds a string comparison on address.
            return new PersistentMemberStringPredicate(address, this.Columns[ColumnAddress]);
        }
        /// <summary>
        /// Gets value comparison object for the Town column & equals operator.
        /// </summary>
        /// <param name="town">Value that will be compared to the content of the column.</param>
        public PersistentMemberStringPredicate GetTownPredicate(string town)
        {
            // Builds a string comparison on town.
            return new PersistentMemberStringPredicate(town, this.Columns[ColumnTown]);
        }
    }
}
