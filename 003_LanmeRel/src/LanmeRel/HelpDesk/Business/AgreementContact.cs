/*
 * Links a customer contact to an agreement as one persistent row. A new link records the contact
 * id when it is constructed, but the agreement id only when Save runs. A link loaded from a row
 * resolves its contact through the agreement customer's contacts.
 */
using System;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Business;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
	[BusinessType("AgreementContact", "e30f670a-fb0f-462c-ba61-364678dd9d72")]
	public class AgreementContact : Core.Business.PersistentObject
	{
		#region Fields

		Agreement agreement;
		CustomerContact contact;

		#endregion

		#region Constructors

		public AgreementContact(Agreement agreement, CustomerContact contact)
			: base(agreement.Application)
		{
			if (agreement == null) throw new ArgumentNullException("agreement");
			if (contact == null) throw new ArgumentNullException("contact");
			this.agreement = agreement;
			this.contact = contact;
			SetValue("id_customer_contact", this.contact.Id);
		}

		internal AgreementContact(Core.Data.DaoRow row, Agreement agreement)
			: base(agreement.Application, row)
		{
			this.agreement = agreement;
			// The contact is looked up by the stored id among the agreement customer's contacts,
			// so those contacts must be loadable when the row is read.
			this.contact = GetReference<CustomerContact>("id_customer_contact", this.agreement.Customer.Contacts);
		}

		#endregion

		#region Public Properties

		public override string UniqueText
		{
			get { return contact.Name; }
		}

		public Agreement Agreement
		{
			get { return agreement; }
		}

		public CustomerContact CustomerContact
		{
			get { return contact; }
		}

		#endregion

		#region Public Methods

		public override void Save()
		{
			// The agreement id is stamped just before saving, taking whatever Id the agreement
			// holds at that moment.
			SetValue("pin", agreement.Id);
			base.Save();
		}

		#endregion

		#region Protected Methods

		protected override Core.Data.MapTable GetTable()
		{
			return AgreementContactTable.Instance;
		}

		#endregion

		public override Core.Business.IValidation Validate()
		{
			// Returns a message with empty text, so no rule is checked here.
			return new Core.Business.ValidationMessage("");
		}
	}
}
