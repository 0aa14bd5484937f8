using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using PersistentMemberStringPredicate = LanmeRel.Core.Data.LikeCondition;
using PersistentMemberRelationalOperator = LanmeRel.Core.Data.RelationalOperator;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// AgreementData defines database structure and behavior of the table Agreement.
    /// </summary>
    public sealed class AgreementTable : PersistentTable
    {
        /// <summary>
        /// Name of the table.
        /// </summary>
        public const string Table = "hd_agreement";

        /// <summary>
        /// Pin is the identity primary key here; the agreement-related tables refer to it by this
        /// name.
        /// </summary>
        public const string ColumnPin = "pin";
        public const string ColumnIdCustomer = "id_customer";
        public const string ColumnIdAgreementGroup = "id_agreement_group";
        public const string ColumnIdProjectManager = "id_project_manager";
        public const string ColumnIdAgreementType = "id_agreement_type";
        public const string ColumnName = "name";
        public const string ColumnPhone = "phone";
        /// <summary>
        /// Stored as free text.
        /// </summary>
        public const string ColumnRequiredContact = "required_contact";
        public const string ColumnInfo = "info";
        /// <summary>
        /// The only date column; it can be filtered with any relational operator.
        /// </summary>
        public const string ColumnExpireDate = "expire_date";
        public const string ColumnProjectNumber = "project_number";
        public const string ColumnJobCard = "job_card";
        /// <summary>
        /// This boolean flag is stored with the agreement row.
        /// </summary>
        public const string ColumnSendNotification = "send_notification";
        public const string ColumnEmail = "email";

        /// <summary>
        /// Columns are defined in the same order as the constants above.
        /// </summary>
        private AgreementTable() :
            base(Table)
        {
            // Pin takes the key flags that other tables give to id.
            this.Columns.Add(new PersistentTableColumn(ColumnPin, DbType.Int32, true, true));
            this.Columns.Add(new PersistentTableColumn(ColumnIdCustomer, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdAgreementGroup, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdProjectManager, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnIdAgreementType, DbType.Int32));
            this.Columns.Add(new PersistentTableColumn(ColumnName, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnPhone, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnRequiredContact, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnInfo, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnExpireDate, DbType.DateTime));
            this.Columns.Add(new PersistentTableColumn(ColumnProjectNumber, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnJobCard, DbType.String));
            this.Columns.Add(new PersistentTableColumn(ColumnSendNotification, DbType.Boolean));
            this.Columns.Add(new PersistentTableColumn(ColumnEmail, DbType.String));
        }

        /// <summary>
        /// Created once when the type is first used; every caller shares this column list.
        /// </summary>
        static AgreementTable instance = new AgreementTable();

        /// <summary>
        /// Gets single instance of the AgreementData object
        /// </summary>
        public static AgreementTable Instance
        {
            get { return AgreementTable.instance; }
        }

        /// <summary>
        /// Gets value comparison object for the Pin column & equals operator.
        /// </summary>
        /// <param name="pin">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetPinPredicate(int pin)
        {
            // Matches one agreement by its key.
            return new PersistentMemberPredicate(pin, this.Columns[ColumnPin]);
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
        /// Gets value comparison object for the IdAgreementGroup column & equals operator.
        /// </summary>
        /// <param name="idAgreementGroup">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdAgreementGroupPredicate(int idAgreementGroup)
        {
            // Matches agreements of one agreement group.
            return new PersistentMemberPredicate(idAgreementGroup, this.Columns[ColumnIdAgreementGroup]);
        }
        /// <summary>
        /// Gets value comparison object for the IdAgreementType column & equals operator.
        /// </summary>
        /// <param name="idAgreementType">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdAgreementTypePredicate(int idAgreementType)
        {
            // Matches agreements of one agreement type.
            return new PersistentMemberPredicate(idAgreementType, this.Columns[ColumnIdAgreementType]);
        }
        /// <summary>
        /// Gets value comparison object for the Info column & equals operator.
        /// </summary>
        /// <param name="info">Value that will be compared to the content of the column.</param>
        public PersistentMemberStringPredicate GetInfoPredicate(string info)
        {
            // Builds a string comparison on info.
            return new PersistentMemberStringPredicate(info, this.Columns[ColumnInfo]);
        }
        /// <summary>
        /// Gets value comparison object for the ProjectNumber column & equals operator.
        /// </summary>
        /// <param name="projectNumber">Value that will be compared to the content of the column.</param>
        public PersistentMemberStringPredicate GetProjectNumberPredicate(string projectNumber)
        {
            // Builds a string comparison on the project number, which is held as text.
            return new PersistentMemberStringPredicate(projectNumber, this.Columns[ColumnProjectNumber]);
        }
        /// <summary>
        /// Gets value comparison object for the ExpireDate column & the given operator.
        /// </summary>
        /// <param name="expireDate">Value that will be compared to the content of the column.</param>
        /// <param name="relationalOperator">Relational operator</param>
        public PersistentMemberPredicate GetExpireDatePredicate(DateTime expireDate, PersistentMemberRelationalOperator relationalOperator)
        {
            // The caller chooses the operator, so this can express before or after a date. Unlike
            // the project created date filter, the full DateTime including time is passed.
            return new PersistentMemberPredicate(expireDate, this.Columns[ColumnExpireDate], relationalOperator);
        }
        /// <summary>
        /// Gets value comparison object for the IdCustomer column & equals operator.
        /// </summary>
        /// <param name="idCustomer">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdCustomerPredicate(int idCustomer)
        {
            // Matches agreements of one customer.
            return new PersistentMemberPredicate(idCustomer, this.Columns[ColumnIdCustomer]);
        }
        /// <summary>
        /// Gets value comparison object for the IdProjectManager column & equals operator.
        /// </summary>
        /// <param name="idProjectManager">Value that will be compared to the content of the column.</param>
        public PersistentMemberPredicate GetIdProjectManagerPredicate(int idProjectManager)
        {
            // Matches agreements of one project manager.
            return new PersistentMemberPredicate(idProjectManager, this.Columns[ColumnIdProjectManager]);
        }
    }
}
