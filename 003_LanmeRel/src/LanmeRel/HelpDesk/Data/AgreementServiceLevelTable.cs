using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// AgreementServiceLevelData defines database structure and behavior of the table AgreementServiceLevel.
    /// </summary>
    public sealed class AgreementServiceLevelTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_agreement_service_level";

        /// <summary>
        /// Identity primary key column.
        /// </summary>
        public const string ColumnId = "id";
        /// <summary>
        /// The agreement key; it links to the pin column in hd_agreement.
        /// </summary>
        public const string ColumnPin = "pin";
        public const string ColumnIdServiceLevelType = "id_service_level_type";

        /// <summary>
        /// Registers the id, pin and service level type columns.
        /// </summary>
        private AgreementServiceLevelTable() :
            base(Table)
        {
            this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
            this.Columns.Add(new PersistentTableColumn(ColumnPin, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdServiceLevelType, DbType.Int32));
        }

        /// <summary>
        /// Created once when the type is first used; every caller shares this column list.
        /// </summary>
        static AgreementServiceLevelTable instance = new AgreementServiceLevelTable();

        /// <summary>
        /// Gets single instance of the AgreementServiceLevelData object
        /// </summary>
        public static AgreementServiceLevelTable Instance
        {
            get { return AgreementServiceLevelTable.instance; }
        }

        /// <summary>
        /// Gets value comparison object for the IdAgreement column & equals operator.
        /// </summary>
        /// <param name="idAgreement">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdAgreementPredicate(int idAgreement)
        {
            // The agreement id is compared against pin, because pin is the agreement's key.
            return new PersistentMemberPredicate(idAgreement, this.Columns[ColumnPin]);
        }
    }
}
