/*
 * Shows an agreement's contacts in a grid in select mode, filling each row from the linked
 * customer contact. Adding opens a multi-select dialog of the customer's contacts not yet live on
 * the agreement, and each chosen contact becomes a new AgreementContact row. Customer must be set
 * before adding, because it enables New and supplies the candidate list.
 */
namespace LanmeRel.HelpDesk.Forms
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using LanmeRel.HelpDesk;
	using LanmeRel.HelpDesk.Business;
	using LanmeRel.Core;
	using LanmeRel.Core.Business;
	using LanmeRel.Core.UI;

	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	public class AgreementContactGridControl : DatabaseGrid<AgreementContacts, AgreementContact>
	{
		private System.ComponentModel.IContainer components;

		private AgreementContacts agreementContacts;
		
		private Customer customer;

		public AgreementContactGridControl(bool displayOnly, AgreementContacts agreementContacts, Guid uid) : base(uid, displayOnly, agreementContacts, GridOperationMode.SelectMode)
		{
			InitializeComponent();
			this.agreementContacts = agreementContacts;
		}

		/// <summary>
		/// Setting the customer also enables or disables New, the same rule that
		/// DoRefreshContextMenu re-applies.
		/// </summary>
		internal Customer Customer
		{
			get { return customer; }
			set 
			{
				customer = value;
				mniNew.Enabled = (customer != null);
			}
		}

		protected override void DoCreateColumns()
		{
			Columns.Add(new GridTextColumn(CoreTexts.Name1));
			Columns.Add(new GridTextColumn(CoreTexts.Description));
			Columns.Add(new GridTextColumn(Texts.Phone));
			Columns.Add(new GridTextColumn(Texts.Mobile));
			Columns.Add(new GridTextColumn(Texts.Fax));
			Columns.Add(new GridTextColumn(Texts.Email));
		}
		
		protected override object[] GetValues(AgreementContact persistentObject)
		{
			// The values are given in the same order in which DoCreateColumns adds its six
			// columns.
			return new object[] { persistentObject.CustomerContact.Name, 
									persistentObject.CustomerContact.Description, 
									persistentObject.CustomerContact.Phone,
									persistentObject.CustomerContact.Mobile,
									persistentObject.CustomerContact.Fax,
									persistentObject.CustomerContact.Email };
		}

		protected override void NewRow()
		{
			// The dialog grid receives only the candidate contacts computed by
			// GetToBeExcludedContacts. Multi-select is switched on and rows are created before the
			// dialog is shown.
			CustomerContactGrid customerContactsForm = new CustomerContactGrid(true, GetToBeExcludedContacts(), new Guid("7e38303a-cd02-4409-bb70-d91d345c8a7c"));
			customerContactsForm.MultiSelect = true;
			customerContactsForm.CreateRows();

			GridPanel<CustomerContact> customerContactsDialog = new GridPanel<CustomerContact>(BusinessObjects.Application, new Guid("466ea9e8-ca5d-42ae-bdb7-65ea252416f6"), customerContactsForm);
			if (MessageDialog.ShowForm(customerContactsDialog) == DialogResult.OK)
			{
				CustomerContacts selectedCustomerContacts = customerContactsForm.SelectedItems;
				// A null selection adds nothing. Otherwise, one AgreementContact is created per
				// selected contact for the collection's agreement and added as a row.
				if (selectedCustomerContacts != null)
				{
					foreach (CustomerContact selectedCustomerContact in selectedCustomerContacts)
					{
						AgreementContact contact = new AgreementContact(BusinessObjects.Agreement, selectedCustomerContact);
						AddNewRow(contact);
					}
				}
			}
		}

		/// <summary>
		/// Returns the customer's contacts that have no live row on the agreement; these are the
		/// contacts offered for selection. For example, with contacts A, B and C, and agreement
		/// rows for A and B where B is marked for delete, A is left out and B and C are returned.
		/// </summary>
		private CustomerContacts GetToBeExcludedContacts()
		{
			CustomerContacts toBeExcludedContacts = new CustomerContacts(customer);

			bool excludeContact;
			foreach (CustomerContact contact in customer.Contacts)
			{
				excludeContact = false;

				foreach (AgreementContact agreementContact in BusinessObjects)
				{
					// A row marked for delete does not count as a match, so its contact is offered
					// again.
					if (contact.Id == agreementContact.CustomerContact.Id && !agreementContact.IsForDelete)
					{
						excludeContact = true;
						break;
					}
				}
				
				if (!excludeContact)
				{
					toBeExcludedContacts.Add(contact);
				}
			}

			return toBeExcludedContacts;
		}

		protected override void DoRefreshContextMenu()
		{
			mniNew.Enabled = (customer != null);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
