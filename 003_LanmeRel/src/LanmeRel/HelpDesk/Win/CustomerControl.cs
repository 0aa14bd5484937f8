/*
 * Edits or shows one customer in a control with three tabs: the first tab holds the general
 * fields, and a contact grid and an attachment grid are added in code to the other two.
 * FillControlFromObject copies the customer's fields into the controls and gives each grid a clone
 * of the customer's contact or attachment list. FillObjectFromControl writes the fields back and
 * appends those clones to the customer's lists, so grid edits reach the customer only through that
 * call. Validating handlers, attached in DoCreateEventHandlers, pass the edited control to
 * ValidateControl. ValidateControl asks the customer to validate the typed value and shows the
 * result's text through the error provider.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.UI;
using Customer = LanmeRel.HelpDesk.Business.Customer;
using Locality = LanmeRel.HelpDesk.Business.Locality;
using HelpDeskApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using CustomerContactList = LanmeRel.HelpDesk.Business.CustomerContacts;
using CustomerAttachmentList = LanmeRel.HelpDesk.Business.Attachments;
using AttachmentGrid = LanmeRel.HelpDesk.Forms.AttachmentsDialog;

namespace LanmeRel.HelpDesk.Forms
{
  /// <summary>
  /// Controler pro zakazniky.
  /// </summary>
  public class CustomerControl : FormControl<Customer>
  {
    private IContainer components;
    private Label lblIc;
    private Label lblName;
    private Label lblLocality;
    private Label lblAddress1;
    private Label lblAddress2;
    private Label lblTown;
    private Label lblContactPerson;
    private Label lblPhone;
    private Label lblFax;
    private TextBox txtIc;
    private TextBox txtName;
    private TextBox txtAddress1;
    private TextBox txtAddress2;
    private TextBox txtTown;
    private TextBox txtContactPerson;
    private TextBox txtPhone;
    private TextBox txtFax;
    private ComboBox cboLocality;

    /// <summary>
    /// Typed wrapper over cboLocality; the locality is read and written through its SelectedItem,
    /// never through the raw ComboBox.
    /// </summary>
    private ComboBoxHelper<Locality> comboBoxLocality;
    /// <summary>
    /// Working copy of the customer's contacts that customerContactGrid edits; it stays null until
    /// FillControlFromObject assigns it.
    /// </summary>
    private CustomerContactList contactsClone;
    private TabControl tabCustomer;
    private TabPage tpgGeneral;
    private TabPage tpgAttachments;
    private TabPage tpgContacts;
    private CustomerContactGrid customerContactGrid;
    private Label lblJobCard;
    /// <summary>
    /// Working copy of the customer's attachments for attachmentGrid, assigned in the same place
    /// and under the same rule as contactsClone.
    /// </summary>
    private CustomerAttachmentList attachmentsClone;
    private TextBox txtJobCard;
    private TextBox txtEmail;
    private CheckBox chkSendNotification;
    private Label lblEmail;
    private AttachmentGrid attachmentGrid;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="customer">Urcuje zakaznika, pro ktereho se ma otevrit control.</param>
    /// <param name="displayOnly">Urcuje, zda se jedna o zobrazeni informaci.</param>
    public CustomerControl(Customer customer, bool displayOnly)
      : base(customer, new Guid("a3f1aed5-ffd8-46cc-9f7a-d56d5568f3be"), displayOnly)
    {
      // Has to come first, because every control used in the lines below is created inside it.
      InitializeComponent();

      hlpProvider.SetHelpKeyword(this, "ApplicationDescription/Customers.htm");
      // MaxLength only limits what the user types; text assigned from code, as in
      // FillControlFromObject, is not cut to these lengths.
      txtIc.MaxLength = 10;
      txtName.MaxLength = 64;
      txtAddress1.MaxLength = 64;
      txtAddress2.MaxLength = 64;
      txtTown.MaxLength = 32;
      txtContactPerson.MaxLength = 64;
      txtPhone.MaxLength = 20;
      txtFax.MaxLength = 20;
      txtEmail.MaxLength = 50;
      txtJobCard.MaxLength = 32;

      comboBoxLocality = new ComboBoxHelper<Locality>(cboLocality, displayOnly);
      // The locality list comes from the application object that PersistentObject belongs to;
      // displayOnly is also passed to the helper.
      comboBoxLocality.FillData(((HelpDeskApplication)(PersistentObject.Application)).Localities);

      // The grid starts on a new list tied to this customer; FillControlFromObject later swaps in
      // a clone of the customer's contacts.
      customerContactGrid = new CustomerContactGrid(displayOnly, new CustomerContactList(PersistentObject), new Guid("082167b9-4586-4c55-b275-d4f8b552d99b"));
      customerContactGrid.Dock = DockStyle.Fill;
      tpgContacts.Controls.Add(customerContactGrid);

      // Built the same way as the contact grid, with its own list and Guid, and docked to fill its
      // tab.
      attachmentGrid = new AttachmentGrid(displayOnly, new CustomerAttachmentList(PersistentObject), new Guid("0756cdb0-1e89-4c92-9201-1ab7e72748ce"));
      attachmentGrid.Dock = DockStyle.Fill;
      tpgAttachments.Controls.Add(attachmentGrid);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Designer layout; the Czech captions set here are overwritten with resource texts whenever
    /// UseResources runs.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblIc = new System.Windows.Forms.Label();
      this.lblName = new System.Windows.Forms.Label();
      this.lblLocality = new System.Windows.Forms.Label();
      this.lblAddress1 = new System.Windows.Forms.Label();
      this.lblAddress2 = new System.Windows.Forms.Label();
      this.lblTown = new System.Windows.Forms.Label();
      this.lblContactPerson = new System.Windows.Forms.Label();
      this.lblPhone = new System.Windows.Forms.Label();
      this.lblFax = new System.Windows.Forms.Label();
      this.txtIc = new System.Windows.Forms.TextBox();
      this.txtName = new System.Windows.Forms.TextBox();
      this.txtAddress1 = new System.Windows.Forms.TextBox();
      this.txtAddress2 = new System.Windows.Forms.TextBox();
      this.txtTown = new System.Windows.Forms.TextBox();
      this.txtContactPerson = new System.Windows.Forms.TextBox();
      this.txtPhone = new System.Windows.Forms.TextBox();
      this.txtFax = new System.Windows.Forms.TextBox();
      this.cboLocality = new System.Windows.Forms.ComboBox();
      this.tabCustomer = new System.Windows.Forms.TabControl();
      this.tpgGeneral = new System.Windows.Forms.TabPage();
      this.tpgContacts = new System.Windows.Forms.TabPage();
      this.tpgAttachments = new System.Windows.Forms.TabPage();
      this.lblJobCard = new System.Windows.Forms.Label();
      this.txtJobCard = new System.Windows.Forms.TextBox();
      this.chkSendNotification = new System.Windows.Forms.CheckBox();
      this.txtEmail = new System.Windows.Forms.TextBox();
      this.lblEmail = new System.Windows.Forms.Label();
      this.tabCustomer.SuspendLayout();
      this.tpgGeneral.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblIc
      // 
      this.lblIc.AutoSize = true;
      this.lblIc.Location = new System.Drawing.Point(6, 12);
      this.lblIc.Name = "lblIc";
      this.lblIc.Size = new System.Drawing.Size(19, 13);
      this.lblIc.TabIndex = 0;
      this.lblIc.Text = "Ič:";
      // 
      // lblName
      // 
      this.lblName.AutoSize = true;
      this.lblName.Location = new System.Drawing.Point(6, 38);
      this.lblName.Name = "lblName";
      this.lblName.Size = new System.Drawing.Size(41, 13);
      this.lblName.TabIndex = 4;
      this.lblName.Text = "Název:";
      // 
      // lblLocality
      // 
      this.lblLocality.AutoSize = true;
      this.lblLocality.Location = new System.Drawing.Point(217, 11);
      this.lblLocality.Name = "lblLocality";
      this.lblLocality.Size = new System.Drawing.Size(47, 13);
      this.lblLocality.TabIndex = 2;
      this.lblLocality.Text = "Lokalita:";
      // 
      // lblAddress1
      // 
      this.lblAddress1.AutoSize = true;
      this.lblAddress1.Location = new System.Drawing.Point(6, 64);
      this.lblAddress1.Name = "lblAddress1";
      this.lblAddress1.Size = new System.Drawing.Size(52, 13);
      this.lblAddress1.TabIndex = 6;
      this.lblAddress1.Text = "Adresa 1:";
      // 
      // lblAddress2
      // 
      this.lblAddress2.AutoSize = true;
      this.lblAddress2.Location = new System.Drawing.Point(6, 90);
      this.lblAddress2.Name = "lblAddress2";
      this.lblAddress2.Size = new System.Drawing.Size(52, 13);
      this.lblAddress2.TabIndex = 8;
      this.lblAddress2.Text = "Adresa 2:";
      // 
      // lblTown
      // 
      this.lblTown.AutoSize = true;
      this.lblTown.Location = new System.Drawing.Point(6, 116);
      this.lblTown.Name = "lblTown";
      this.lblTown.Size = new System.Drawing.Size(39, 13);
      this.lblTown.TabIndex = 10;
      this.lblTown.Text = "Město:";
      // 
      // lblContactPerson
      // 
      this.lblContactPerson.AutoSize = true;
      this.lblContactPerson.Location = new System.Drawing.Point(6, 142);
      this.lblContactPerson.Name = "lblContactPerson";
      this.lblContactPerson.Size = new System.Drawing.Size(89, 13);
      this.lblContactPerson.TabIndex = 12;
      this.lblContactPerson.Text = "Kontaktní osoba:";
      // 
      // lblPhone
      // 
      this.lblPhone.AutoSize = true;
      this.lblPhone.Location = new System.Drawing.Point(6, 168);
      this.lblPhone.Name = "lblPhone";
      this.lblPhone.Size = new System.Drawing.Size(46, 13);
      this.lblPhone.TabIndex = 14;
      this.lblPhone.Text = "Telefon:";
      // 
      // lblFax
      // 
      this.lblFax.AutoSize = true;
      this.lblFax.Location = new System.Drawing.Point(257, 168);
      this.lblFax.Name = "lblFax";
      this.lblFax.Size = new System.Drawing.Size(27, 13);
      this.lblFax.TabIndex = 16;
      this.lblFax.Text = "Fax:";
      // 
      // txtIc
      // 
      this.txtIc.Location = new System.Drawing.Point(106, 9);
      this.txtIc.Name = "txtIc";
      this.txtIc.Size = new System.Drawing.Size(89, 20);
      this.txtIc.TabIndex = 1;
      // 
      // txtName
      // 
      this.txtName.Location = new System.Drawing.Point(106, 35);
      this.txtName.Name = "txtName";
      this.txtName.Size = new System.Drawing.Size(375, 20);
      this.txtName.TabIndex = 5;
      // 
      // txtAddress1
      // 
      this.txtAddress1.Location = new System.Drawing.Point(106, 61);
      this.txtAddress1.Name = "txtAddress1";
      this.txtAddress1.Size = new System.Drawing.Size(375, 20);
      this.txtAddress1.TabIndex = 7;
      // 
      // txtAddress2
      // 
      this.txtAddress2.AcceptsReturn = true;
      this.txtAddress2.Location = new System.Drawing.Point(106, 87);
      this.txtAddress2.Name = "txtAddress2";
      this.txtAddress2.Size = new System.Drawing.Size(375, 20);
      this.txtAddress2.TabIndex = 9;
      // 
      // txtTown
      // 
      this.txtTown.Location = new System.Drawing.Point(106, 113);
      this.txtTown.Name = "txtTown";
      this.txtTown.Size = new System.Drawing.Size(375, 20);
      this.txtTown.TabIndex = 11;
      // 
      // txtContactPerson
      // 
      this.txtContactPerson.Location = new System.Drawing.Point(106, 139);
      this.txtContactPerson.Name = "txtContactPerson";
      this.txtContactPerson.Size = new System.Drawing.Size(375, 20);
      this.txtContactPerson.TabIndex = 13;
      // 
      // txtPhone
      // 
      this.txtPhone.AcceptsReturn = true;
      this.txtPhone.Location = new System.Drawing.Point(106, 165);
      this.txtPhone.Name = "txtPhone";
      this.txtPhone.Size = new System.Drawing.Size(145, 20);
      this.txtPhone.TabIndex = 15;
      // 
      // txtFax
      // 
      this.txtFax.Location = new System.Drawing.Point(335, 165);
      this.txtFax.Name = "txtFax";
      this.txtFax.Size = new System.Drawing.Size(146, 20);
      this.txtFax.TabIndex = 17;
      // 
      // cboLocality
      // 
      this.cboLocality.FormattingEnabled = true;
      this.cboLocality.Location = new System.Drawing.Point(270, 9);
      this.cboLocality.Name = "cboLocality";
      this.cboLocality.Size = new System.Drawing.Size(63, 21);
      this.cboLocality.TabIndex = 3;
      // 
      // tabCustomer
      // 
      this.tabCustomer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
      this.tabCustomer.Controls.Add(this.tpgGeneral);
      this.tabCustomer.Controls.Add(this.tpgContacts);
      this.tabCustomer.Controls.Add(this.tpgAttachments);
      this.tabCustomer.Location = new System.Drawing.Point(6, 6);
      this.tabCustomer.Name = "tabCustomer";
      this.tabCustomer.SelectedIndex = 0;
      this.tabCustomer.Size = new System.Drawing.Size(505, 276);
      this.tabCustomer.TabIndex = 0;
      // 
      // tpgGeneral
      // 
      this.tpgGeneral.BackColor = System.Drawing.SystemColors.Control;
      this.tpgGeneral.Controls.Add(this.chkSendNotification);
      this.tpgGeneral.Controls.Add(this.txtEmail);
      this.tpgGeneral.Controls.Add(this.lblEmail);
      this.tpgGeneral.Controls.Add(this.lblJobCard);
      this.tpgGeneral.Controls.Add(this.txtJobCard);
      this.tpgGeneral.Controls.Add(this.txtIc);
      this.tpgGeneral.Controls.Add(this.txtFax);
      this.tpgGeneral.Controls.Add(this.cboLocality);
      this.tpgGeneral.Controls.Add(this.txtPhone);
      this.tpgGeneral.Controls.Add(this.lblIc);
      this.tpgGeneral.Controls.Add(this.txtContactPerson);
      this.tpgGeneral.Controls.Add(this.lblName);
      this.tpgGeneral.Controls.Add(this.txtTown);
      this.tpgGeneral.Controls.Add(this.lblLocality);
      this.tpgGeneral.Controls.Add(this.txtAddress2);
      this.tpgGeneral.Controls.Add(this.lblAddress1);
      this.tpgGeneral.Controls.Add(this.txtAddress1);
      this.tpgGeneral.Controls.Add(this.txtName);
      this.tpgGeneral.Controls.Add(this.lblAddress2);
      this.tpgGeneral.Controls.Add(this.lblFax);
      this.tpgGeneral.Controls.Add(this.lblTown);
      this.tpgGeneral.Controls.Add(this.lblPhone);
      this.tpgGeneral.Controls.Add(this.lblContactPerson);
      this.tpgGeneral.Location = new System.Drawing.Point(4, 22);
      this.tpgGeneral.Name = "tpgGeneral";
      this.tpgGeneral.Padding = new System.Windows.Forms.Padding(3);
      this.tpgGeneral.Size = new System.Drawing.Size(497, 250);
      this.tpgGeneral.TabIndex = 0;
      this.tpgGeneral.Text = "Obecné";
      // 
      // tpgContacts
      // 
      this.tpgContacts.Location = new System.Drawing.Point(4, 22);
      this.tpgContacts.Name = "tpgContacts";
      this.tpgContacts.Padding = new System.Windows.Forms.Padding(3);
      this.tpgContacts.Size = new System.Drawing.Size(497, 194);
      this.tpgContacts.TabIndex = 1;
      this.tpgContacts.Text = "Kontakty";
      this.tpgContacts.UseVisualStyleBackColor = true;
      // 
      // tpgAttachments
      // 
      this.tpgAttachments.BackColor = System.Drawing.SystemColors.Control;
      this.tpgAttachments.Location = new System.Drawing.Point(4, 22);
      this.tpgAttachments.Name = "tpgAttachments";
      this.tpgAttachments.Padding = new System.Windows.Forms.Padding(3);
      this.tpgAttachments.Size = new System.Drawing.Size(497, 194);
      this.tpgAttachments.TabIndex = 2;
      this.tpgAttachments.Text = "Přílohy";
      // 
      // lblJobCard
      // 
      this.lblJobCard.AutoSize = true;
      this.lblJobCard.Location = new System.Drawing.Point(257, 194);
      this.lblJobCard.Name = "lblJobCard";
      this.lblJobCard.Size = new System.Drawing.Size(64, 13);
      this.lblJobCard.TabIndex = 20;
      this.lblJobCard.TabStop = true;
      this.lblJobCard.Text = "Úkolový list:";
      // 
      // txtJobCard
      // 
      this.txtJobCard.Location = new System.Drawing.Point(335, 191);
      this.txtJobCard.Name = "txtJobCard";
      this.txtJobCard.Size = new System.Drawing.Size(146, 20);
      this.txtJobCard.TabIndex = 21;
      // 
      // chkSendNotification
      // 
      this.chkSendNotification.AutoSize = true;
      this.chkSendNotification.Location = new System.Drawing.Point(105, 225);
      this.chkSendNotification.Name = "chkSendNotification";
      this.chkSendNotification.Size = new System.Drawing.Size(156, 17);
      this.chkSendNotification.TabIndex = 22;
      this.chkSendNotification.Text = "Odesílat notifikační zprávy ";
      this.chkSendNotification.UseVisualStyleBackColor = true;
      // 
      // txtEmail
      // 
      this.txtEmail.Location = new System.Drawing.Point(105, 190);
      this.txtEmail.Name = "txtEmail";
      this.txtEmail.Size = new System.Drawing.Size(146, 20);
      this.txtEmail.TabIndex = 19;
      // 
      // lblEmail
      // 
      this.lblEmail.AutoSize = true;
      this.lblEmail.Location = new System.Drawing.Point(6, 193);
      this.lblEmail.Name = "lblEmail";
      this.lblEmail.Size = new System.Drawing.Size(38, 13);
      this.lblEmail.TabIndex = 18;
      this.lblEmail.Text = "E-mail:";
      // 
      // CustomerControl
      // 
      this.Controls.Add(this.tabCustomer);
      this.Name = "CustomerControl";
      this.Size = new System.Drawing.Size(517, 288);
      this.tabCustomer.ResumeLayout(false);
      this.tpgGeneral.ResumeLayout(false);
      this.tpgGeneral.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// None of these handlers sets e.Cancel, so focus can leave a field even while it shows an
    /// error.
    /// </summary>
    private void txtIc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      ValidateControl(txtIc);
    }

    private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      ValidateControl(txtName);
    }

    private void txtEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      ValidateControl(txtEmail);
    }

    private void txtJobCard_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      ValidateControl(txtJobCard);
    }

    /// <summary>
    /// This handler is attached to SelectedValueChanged, so the locality is checked on every change
    /// rather than when focus leaves the box.
    /// </summary>
    private void cboLocality_SelectionIndexChanged(object sender, System.EventArgs e)
    {
      ValidateControl(cboLocality);
    }

    /// <summary>
    /// Definuje, jestli se ovladaci prvek objektu muze zvetsovat nebo zmensovat.
    /// </summary>
    /// <value>Vzdy <c>true</c>.</value>
    public override bool IsSizable
    {
      get
      {
        // Returning true lets the tab control, anchored on all four sides, grow and shrink with
        // this control.
        return true;
      }
    }

    /// <summary>
    /// Nastavi popisky tak, jak jsou definovany v resources.
    /// </summary>
    protected override void UseResources()
    {
      lblIc.Text = Texts.Ic + ":";
      lblName.Text = LanmeRel.Core.Resources.CoreTexts.Name + ":";
      lblLocality.Text = Texts.Locality + ":";
      lblAddress1.Text = Texts.Address + " 1:";
      lblAddress2.Text = Texts.Address + " 2:";
      lblTown.Text = Texts.Town + ":";
      lblContactPerson.Text = Texts.ContactPerson + ":";
      lblPhone.Text = Texts.Phone + ":";
      lblFax.Text = Texts.Fax + ":";
      tpgGeneral.Text = LanmeRel.Core.Resources.CoreTexts.General;
      tpgContacts.Text = Texts.Contacts;
      tpgAttachments.Text = Texts.Attachments;
      lblJobCard.Text = Texts.JobCard + ":";
      lblEmail.Text = Texts.Email + ":";
      chkSendNotification.Text = Texts.SendNotification;
    }

    /// <summary>
    /// Vytvori obsluhy udalosti.
    /// </summary>
    protected override void DoCreateEventHandlers()
    {
      // These are the only places the handlers are attached; InitializeComponent attaches none.
      txtIc.Validating += new CancelEventHandler(txtIc_Validating);
      txtName.Validating += new CancelEventHandler(txtName_Validating);
      cboLocality.SelectedValueChanged += new EventHandler(cboLocality_SelectionIndexChanged);
      txtEmail.Validating += new CancelEventHandler(txtEmail_Validating);
      txtJobCard.Validating += new CancelEventHandler(txtJobCard_Validating);
    }

    /// <summary>
    /// Naplni vsechny objekty controlu daty z objektu.
    /// </summary>
    public override void FillControlFromObject()
    {
      txtIc.Text = PersistentObject.Ic;
      comboBoxLocality.SelectedItem = PersistentObject.Locality;
      txtName.Text = PersistentObject.Name;
      txtAddress1.Text = PersistentObject.Address1;
      txtAddress2.Text = PersistentObject.Address2;
      txtTown.Text = PersistentObject.Town;
      txtContactPerson.Text = PersistentObject.ContactPerson;
      txtPhone.Text = PersistentObject.Phone;
      txtFax.Text = PersistentObject.Fax;
      txtEmail.Text = PersistentObject.Email;
      txtJobCard.Text = PersistentObject.JobCard;
      chkSendNotification.Checked = PersistentObject.SendNotification;

      // Each grid edits a clone, so grid changes leave PersistentObject.Contacts and Attachments
      // unchanged until FillObjectFromControl appends the clones.
      contactsClone = (CustomerContactList)PersistentObject.Contacts.Clone();
      customerContactGrid.BusinessObjects = contactsClone;
      // CreateRows comes after BusinessObjects is set, so the rows are built from the new clone.
      customerContactGrid.CreateRows();

      attachmentsClone = (CustomerAttachmentList)PersistentObject.Attachments.Clone();
      attachmentGrid.BusinessObjects = attachmentsClone;
      attachmentGrid.CreateRows();
    }

    /// <summary>
    /// Naplni objekt daty z controlu.
    /// </summary>
    protected override void FillObjectFromControl()
    {
      PersistentObject.Ic = txtIc.Text;
      PersistentObject.Locality = comboBoxLocality.SelectedItem;
      PersistentObject.Name = txtName.Text;
      PersistentObject.Address1 = txtAddress1.Text;
      PersistentObject.Address2 = txtAddress2.Text;
      PersistentObject.Town = txtTown.Text;
      PersistentObject.ContactPerson = txtContactPerson.Text;
      PersistentObject.Phone = txtPhone.Text;
      PersistentObject.Fax = txtFax.Text;
      PersistentObject.Email = txtEmail.Text;
      PersistentObject.JobCard = txtJobCard.Text;
      PersistentObject.SendNotification = chkSendNotification.Checked;

      // contactsClone and attachmentsClone are assigned only in FillControlFromObject, so that
      // method has to run before this one.
      PersistentObject.Contacts.Append(contactsClone);
      PersistentObject.Attachments.Append(attachmentsClone);
    }

    /// <summary>
    /// Zvaliduje control a vypise chybu.
    /// </summary>
    /// <param name="item">Control, ktery se bude validovat.</param>
    protected override void ValidateControl(Control item)
    {
      // Each block checks one control on its own. A null item runs all five blocks, a matching
      // control runs only its own block, and any other control sets no error.
      if ((item == null) || (item == txtIc))
      {
        // The result's Text becomes the error message; ErrorProvider removes the icon when that
        // text is empty.
        errProvider.SetError(txtIc, PersistentObject.ValidateIc(txtIc.Text).Text);
      }

      if ((item == null) || (item == txtName))
      {
        errProvider.SetError(txtName, PersistentObject.ValidateName(txtName.Text).Text);
      }
      if ((item == null) || (item == txtEmail))
      {
        errProvider.SetError(txtEmail, PersistentObject.ValidateEmail(txtEmail.Text).Text);
      }
      if ((item == null) || (item == txtJobCard))
      {
        errProvider.SetError(txtJobCard, PersistentObject.ValidateJobCard(txtJobCard.Text).Text);
      }
      if ((item == null) || (item == cboLocality))
      {
        // The locality is validated from the helper's typed SelectedItem, not from the combo box
        // text.
        errProvider.SetError(cboLocality, PersistentObject.ValidateLocality(comboBoxLocality.SelectedItem).Text);
      }
    }

    public override void SaveUserSetting()
    {
      // Only the two grids keep user settings; the general tab saves nothing.
      customerContactGrid.SaveUserSetting();
      attachmentGrid.SaveUserSetting();
    }
  }
}
