/*
 * Holds the contact links of one agreement as a list rather than a dictionary. Each loaded row
 * becomes an AgreementContact tied to that agreement. Links can be found by customer contact id or
 * copied into a new CustomerContacts of the agreement's customer.
 */
using System;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{
	[BusinessType("AgreementContacts", "8a1ef06b-7392-44c0-a0ac-e043da20d158")]
	public class AgreementContacts : Core.Business.PersistentObjects<AgreementContact>
	{
		#region Fields

		Agreement agreement;

		#endregion

		#region Constructors

		public AgreementContacts(Agreement agreement) : base(agreement.Application)
		{
			if (agreement == null) throw new ArgumentNullException("agreement");
			this.agreement = agreement;
			IsDictionary = false;
		}

		#endregion

		#region Public Properties

		public Agreement Agreement
		{
			get { return agreement; }
		}

		#endregion

		#region Protected Methods

		protected override AgreementContact GetNewPersistentObject(Core.Data.DaoRow row)
		{
			return new AgreementContact(row, agreement);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Linear search that throws ArgumentException when no link has that contact id, instead of
		/// returning null.
		/// </summary>
		public AgreementContact GetByIdCustomerContact(int idCustomerContact)
		{
			foreach (AgreementContact agreementContact in this)
			{
				if (agreementContact.CustomerContact.Id == idCustomerContact)
				{
					return agreementContact;
				}
			}

			throw new ArgumentException("idCustomerContact");
		}

		#endregion

		protected override Core.Data.MapTable GetTable()
		{
			return AgreementContactTable.Instance;
		}

		/// <summary>
		/// No sorting is done here; contacts are added in the collection's enumeration order.
		/// </summary>
		public CustomerContacts GetAgreementContactsByPriority()
		{
			CustomerContacts contacts = new CustomerContacts(agreement.Customer);

			foreach (AgreementContact agreementContact in this)
			{
				contacts.Add(agreementContact.CustomerContact);
			}

			return contacts;
		}
	}
}
