using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// CustomerContactData defines database structure and behavior of the table CustomerContact.
    /// </summary>
    public sealed class CustomerContactTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_customer_contact";

        /// <summary>
        /// Identity primary key column.
        /// </summary>
        public const string ColumnId = "id";
        public const string ColumnIdCustomer = "id_customer";
        public const string ColumnName = "name";
        public const string ColumnDescription = "description";
        public const string ColumnPhone = "phone";
        public const string ColumnMobile = "mobile";
        public const string ColumnFax = "fax";
        public const string ColumnEmail = "email";

        /// <summary>
        /// Registers all contact fields; every one except id and id_customer is free text.
        /// </summary>
        private CustomerContactTable() :
            base(Table)
        {
            this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
            // Foreign key to the customer; this is the only numeric field besides id.
            this.Columns.Add(new PersistentTableColumn(ColumnIdCustomer, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnName, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnDescription, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnPhone, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnMobile, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnFax, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnEmail, DbType.String));
        }

        /// <summary>
        /// Created once when the type is first used; every caller shares this column list.
        /// </summary>
        static CustomerContactTable instance = new CustomerContactTable();

        /// <summary>
        /// Gets single instance of the CustomerContactData object
        /// </summary>
        public static CustomerContactTable Instance
        {
            get { return CustomerContactTable.instance; }
        }

        /// <summary>
        /// Gets value comparison object for the IdCustomer column & equals operator.
        /// </summary>
        /// <param name="idCustomer">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdCustomerPredicate(int idCustomer)
        {
            // Matches all contacts of one customer.
            return new PersistentMemberPredicate(idCustomer, this.Columns[ColumnIdCustomer]);
        }
    }
}
