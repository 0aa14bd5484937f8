using System;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using PersistentTableColumn = LanmeRel.Core.Data.TableColumn;
using PersistentMemberPredicate = LanmeRel.Core.Data.RelationalCondition;
using DbType = LanmeRel.Core.DataType;

namespace LanmeRel.HelpDesk.Data
{
	/// <summary>
	/// AgreementContactData defines database structure and behavior of the table AgreementContact.
	/// </summary>
	public sealed class AgreementContactTable : PersistentTable
	{
		/// <summary>
		/// Name of the table.
		/// </summary>
		public const string Table = "hd_agreement_contact";
		
		/// <summary>
		/// Identity primary key column.
		/// </summary>
		public const string ColumnId = "id";
		/// <summary>
		/// The agreement key; it links to the pin column in hd_agreement.
		/// </summary>
		public const string ColumnPin = "pin";
		public const string ColumnIdCustomerContact = "id_customer_contact";

		/// <summary>
		/// Registers the id, pin and customer contact columns.
		/// </summary>
		private AgreementContactTable() :
			base(Table)
		{
			this.Columns.Add(new PersistentTableColumn(ColumnId, DbType.Int32, true, true));
			this.Columns.Add(new PersistentTableColumn(ColumnPin, DbType.Int32));
			this.Columns.Add(new PersistentTableColumn(ColumnIdCustomerContact, DbType.Int32));
		}

		/// <summary>
		/// Created once when the type is first used; every caller shares this column list.
		/// </summary>
		static AgreementContactTable instance = new AgreementContactTable();

		/// <summary>
		/// Gets single instance of the AgreementContactData object
		/// </summary>
		public static AgreementContactTable Instance
		{
			get { return AgreementContactTable.instance; }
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
