/*
 * Describes the hd_business_relation table as a four-column map: an integer id, a name string and
 * two boolean flags. It is held in one shared instance reached through Instance.
 */
using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// BusinessRelationData defines database structure and behavior of the table BusinessRelation.
    /// </summary>
    public sealed class BusinessRelationTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_business_relation";

        /// <summary>
        /// The constants double as the keys under which the constructor registers each column, so
        /// renaming one here renames the database column it maps to.
        /// </summary>
        public const string ColumnId = "id";
        public const string ColumnName = "name";
        public const string ColumnIsSystem = "is_system";
        public const string ColumnIsAgreementType = "is_agreement_type";

        private BusinessRelationTable() :
            base(Table)
        {
            // Only the id column passes the two extra true arguments to the column constructor.
            this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
            this.Columns.Add(new PersistentTableColumn(ColumnName, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnIsSystem, DbType.Boolean));
            this.Columns.Add(new PersistentTableColumn(ColumnIsAgreementType, DbType.Boolean));
        }

        static BusinessRelationTable instance = new BusinessRelationTable();

        /// <summary>
        /// Gets single instance of the BusinessRelationData object
        /// </summary>
        public static BusinessRelationTable Instance
        {
            get { return BusinessRelationTable.instance; }
        }
    }
}
