/*
 * Form panel for one customer-communication entry of a request, with its time, type, person and
 * description. FillControlFromObject copies the entry into the boxes, and FillObjectFromControl
 * writes the boxes back. ValidateControl checks a box against the entry's matching Validate
 * method. It runs when focus leaves a text box, on each change of type selection, or for all four
 * fields when called with null. The list of types is filled from the application's request types
 * only when the form is editable.
 */
using System;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.UI;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Forms
{
    /// <summary>
    /// Zobrazuje a upravuje jeden zaznam komunikace se zakaznikem k pozadavku.
    /// </summary>
    public class RequestCommunicationControl : FormControl<CustomerCommunication>
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCommunicationTime;
        private DateTextBox txtCommunicationTime;
        private System.Windows.Forms.Label lblCommunicationType;
        private System.Windows.Forms.ComboBox cboCommunicationType;
        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.TextBox txtPerson;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        /// <summary>
        /// Typed wrapper over the drop-down. The form reads and sets the selected RequestType
        /// through it rather than through cboCommunicationType directly.
        /// </summary>
        private ComboBoxHelper<RequestType> comboBoxCommunicationType;

        /// <summary>
        /// Vytvoří novou instanci formuláře.
        /// </summary>
        /// <param name="communication">Zaznam k zobrazení a případně k editaci.</param>
        /// <param name="displayOnly">Formulář je pouze pro zobrazení, nikoliv pro editaci.</param>
        public RequestCommunicationControl(CustomerCommunication communication, bool displayOnly) : base(communication, new Guid("0c5e3f4a-7d2b-4e61-9a58-3b1f6d2c8e47"), displayOnly)
        {
            // Must run first: the MaxLength settings and the combo helper below use controls
            // created here, and would hit null fields otherwise.
            InitializeComponent();
            this.hlpProvider.SetHelpKeyword(this, "ApplicationDescription/RequestsCustomerCommunicationGrid.htm");
            // The same lengths as the columns of the communication table.
            txtPerson.MaxLength = CustomerCommunication.MaxLengthPerson;
            txtDescription.MaxLength = CustomerCommunication.MaxLengthDescription;

            // displayOnly is passed to the helper as well, and the list of choices is loaded only
            // when editing is allowed.
            comboBoxCommunicationType = new ComboBoxHelper<RequestType>(cboCommunicationType, displayOnly);
            if (!displayOnly)
            {
                // The cast assumes the entry's application is a HelpDeskApplication; any other
                // type throws InvalidCastException here.
                comboBoxCommunicationType.FillData(((HelpDeskApplication)PersistentObject.Application).RequestTypes);
            }
        }

        /// <summary>
        /// Uvolní použité prostředky.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCommunicationTime = new System.Windows.Forms.Label();
            this.txtCommunicationTime = new DateTextBox();
            this.lblCommunicationType = new System.Windows.Forms.Label();
            this.cboCommunicationType = new System.Windows.Forms.ComboBox();
            this.lblPerson = new System.Windows.Forms.Label();
            this.txtPerson = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblCommunicationTime
            // 
            this.lblCommunicationTime.AutoSize = true;
            this.lblCommunicationTime.Location = new System.Drawing.Point(7, 15);
            this.lblCommunicationTime.Name = "lblCommunicationTime";
            this.lblCommunicationTime.Size = new System.Drawing.Size(41, 13);
            this.lblCommunicationTime.TabIndex = 0;
            this.lblCommunicationTime.Text = "Datum:";
            // 
            // txtCommunicationTime
            // 
            this.txtCommunicationTime.Location = new System.Drawing.Point(87, 12);
            this.txtCommunicationTime.Name = "txtCommunicationTime";
            this.txtCommunicationTime.Size = new System.Drawing.Size(158, 20);
            this.txtCommunicationTime.TabIndex = 1;
            // 
            // lblCommunicationType
            // 
            this.lblCommunicationType.AutoSize = true;
            this.lblCommunicationType.Location = new System.Drawing.Point(265, 15);
            this.lblCommunicationType.Name = "lblCommunicationType";
            this.lblCommunicationType.Size = new System.Drawing.Size(28, 13);
            this.lblCommunicationType.TabIndex = 2;
            this.lblCommunicationType.Text = "Typ:";
            // 
            // cboCommunicationType
            // 
            this.cboCommunicationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommunicationType.FormattingEnabled = true;
            this.cboCommunicationType.Location = new System.Drawing.Point(345, 12);
            this.cboCommunicationType.Name = "cboCommunicationType";
            this.cboCommunicationType.Size = new System.Drawing.Size(158, 21);
            this.cboCommunicationType.TabIndex = 3;
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(7, 41);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(42, 13);
            this.lblPerson.TabIndex = 4;
            this.lblPerson.Text = "Osoba:";
            // 
            // txtPerson
            // 
            this.txtPerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPerson.Location = new System.Drawing.Point(87, 38);
            this.txtPerson.Name = "txtPerson";
            this.txtPerson.Size = new System.Drawing.Size(416, 20);
            this.txtPerson.TabIndex = 5;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(7, 67);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(36, 13);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = "Popis:";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(10, 86);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(493, 214);
            this.txtDescription.TabIndex = 7;
            // 
            // RequestCommunicationControl
            // 
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtPerson);
            this.Controls.Add(this.lblPerson);
            this.Controls.Add(this.cboCommunicationType);
            this.Controls.Add(this.lblCommunicationType);
            this.Controls.Add(this.txtCommunicationTime);
            this.Controls.Add(this.lblCommunicationTime);
            this.Name = "RequestCommunicationControl";
            this.Size = new System.Drawing.Size(513, 310);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Formulář je možno zvětšovat a zmenšovat.
        /// </summary>
        public override bool IsSizable
        {
            // Marks the form as resizable. The description box is anchored on all four sides and
            // the person box left and right, so they stretch with the form.
            get { return true; }
        }

        /// <summary>
        /// Tvoří jednotlivé event handlery.
        /// </summary>
        protected override void DoCreateEventHandlers()
        {
            // Text boxes are checked when focus leaves them. The type is checked at once on each
            // selection change, because a drop-down list raises no useful Validating while the
            // user picks.
            this.txtCommunicationTime.Validating += new System.ComponentModel.CancelEventHandler(this.CommunicationTime_Validating);
            this.cboCommunicationType.SelectedValueChanged += new EventHandler(this.CommunicationType_SelectedValueChanged);
            this.txtPerson.Validating += new System.ComponentModel.CancelEventHandler(this.Person_Validating);
            this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.Description_Validating);
        }

        /// <summary>
        /// e.Cancel is never set, so an invalid value only shows an error mark and does not hold
        /// focus in the box.
        /// </summary>
        private void CommunicationTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(this.txtCommunicationTime);
        }

        private void CommunicationType_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateControl(this.cboCommunicationType);
        }

        private void Person_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(this.txtPerson);
        }

        private void Description_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateControl(this.txtDescription);
        }

        /// <summary>
        /// Použije zdroje.
        /// </summary>
        protected override void UseResources()
        {
            // Resource captions replace the designer label text, each with a colon appended; for
            // example, a Date text of "Date" gives "Date:".
            this.lblCommunicationTime.Text = CoreTexts.Date + ":";
            this.lblCommunicationType.Text = CoreTexts.Type + ":";
            this.lblPerson.Text = Texts.Person + ":";
            this.lblDescription.Text = CoreTexts.Description + ":";
        }

        /// <summary>
        /// Z objektu vyplní obsah ovládacího prvku.
        /// </summary>
        public override void FillControlFromObject()
        {
            this.txtCommunicationTime.Value = PersistentObject.CommunicationTime;
            // Selection goes through the helper. The type can be null, which the communication
            // grid also handles by showing an empty name.
            this.comboBoxCommunicationType.SelectedItem = PersistentObject.CommunicationType;
            this.txtPerson.Text = PersistentObject.Person;
            this.txtDescription.Text = PersistentObject.Description;
        }

        /// <summary>
        /// Uloží obsah ovládacího prvku do objektu.
        /// </summary>
        protected override void FillObjectFromControl()
        {
            // The time is required, so ValidateControl has refused an empty box before this runs.
            PersistentObject.CommunicationTime = this.txtCommunicationTime.Value.Value;
            PersistentObject.CommunicationType = this.comboBoxCommunicationType.SelectedItem;
            // Person and description are stored as typed, empty strings included. Their length is
            // already capped by the MaxLength values set in the constructor.
            PersistentObject.Person = this.txtPerson.Text;
            PersistentObject.Description = this.txtDescription.Text;
        }

        /// <summary>
        /// Validuje ovládací prvek.
        /// </summary>
        /// <param name="item">Ovládací prvek k validaci. Pokud je null, validují se všechny.</param>
        protected override void ValidateControl(Control item)
        {
            // A null item runs all four blocks, while a specific control runs only its own block.
            // A control not listed here matches no block, and nothing changes.
            if (item == null || item == this.txtCommunicationTime)
            {
                // The time is passed as the box's nullable value, so an empty box reaches
                // ValidateCommunicationTime as null and is judged there.
                this.errProvider.SetError(this.txtCommunicationTime, PersistentObject.ValidateCommunicationTime(this.txtCommunicationTime.Value).Text);
            }

            if (item == null || item == this.cboCommunicationType)
            {
                // The helper's typed selection is validated, not the raw item of the combo box.
                this.errProvider.SetError(this.cboCommunicationType, PersistentObject.ValidateCommunicationType(this.comboBoxCommunicationType.SelectedItem).Text);
            }

            if (item == null || item == this.txtPerson)
            {
                this.errProvider.SetError(this.txtPerson, PersistentObject.ValidatePerson(this.txtPerson.Text).Text);
            }

            // The blocks are independent, so an error on one field does not stop the others from
            // being rechecked and their marks updated.
            if (item == null || item == this.txtDescription)
            {
                this.errProvider.SetError(this.txtDescription, PersistentObject.ValidateDescription(this.txtDescription.Text).Text);
            }
        }
    }
}
