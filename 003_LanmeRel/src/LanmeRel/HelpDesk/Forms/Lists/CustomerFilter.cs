/*
 * Lets the user narrow the customer list by locality, Ic, name, both address lines and town. The
 * constructor builds the controls, caps the text lengths and fills the locality combo from the
 * application's Localities. BusinessFilter reads the controls again on every access and returns a
 * FilterGroup with one condition for each filled control. Clear resets those same controls, and
 * UseResources relabels them from the resource texts.
 */
using System;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Business;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;

namespace LanmeRel.HelpDesk.Forms.Lists
{
    /// <summary>
    /// Filter panel for customers; every filled field becomes one in-memory filter of the customer
    /// list, and all of them must match.
    /// </summary>
    public class CustomerFilter : FilterControl<Customer>
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblLocality;
        private System.Windows.Forms.ComboBox cboLocality;
        private System.Windows.Forms.Label lblIc;
        private System.Windows.Forms.TextBox txtIc;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label lblTown;
        private System.Windows.Forms.TextBox txtTown;

        /// <summary>
        /// Wraps cboLocality and is filled once in the constructor; BusinessFilter and Clear go
        /// through it rather than through the combo directly.
        /// </summary>
        private ComboBoxHelper<Locality> comboBoxLocality;

        public CustomerFilter(HelpDeskApplication application)
            : base(application)
        {
            // Has to come first, because the MaxLength settings and the locality helper below use
            // the controls it creates.
            InitializeComponent();

            // The same lengths as the customer form accepts.
            txtIc.MaxLength = 10;
            txtName.MaxLength = 64;
            txtAddress1.MaxLength = 64;
            txtAddress2.MaxLength = 64;
            txtTown.MaxLength = 32;

            comboBoxLocality = new ComboBoxHelper<Locality>(cboLocality, false);
            comboBoxLocality.FillData(application.Localities);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblLocality = new System.Windows.Forms.Label();
            this.cboLocality = new System.Windows.Forms.ComboBox();
            this.lblIc = new System.Windows.Forms.Label();
            this.txtIc = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblTown = new System.Windows.Forms.Label();
            this.txtTown = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblLocality
            // 
            this.lblLocality.AutoSize = true;
            this.lblLocality.Location = new System.Drawing.Point(6, 13);
            this.lblLocality.Name = "lblLocality";
            this.lblLocality.TabIndex = 0;
            this.lblLocality.Text = "Lokalita:";
            // 
            // cboLocality
            // 
            this.cboLocality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLocality.FormattingEnabled = true;
            this.cboLocality.Location = new System.Drawing.Point(69, 9);
            this.cboLocality.Name = "cboLocality";
            this.cboLocality.Size = new System.Drawing.Size(48, 21);
            this.cboLocality.TabIndex = 1;
            // 
            // lblIc
            // 
            this.lblIc.AutoSize = true;
            this.lblIc.Location = new System.Drawing.Point(126, 13);
            this.lblIc.Name = "lblIc";
            this.lblIc.TabIndex = 2;
            this.lblIc.Text = "Ič:";
            // 
            // txtIc
            // 
            this.txtIc.Location = new System.Drawing.Point(156, 10);
            this.txtIc.Name = "txtIc";
            this.txtIc.Size = new System.Drawing.Size(90, 20);
            this.txtIc.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(256, 13);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Název:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(315, 10);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 5;
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(6, 38);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.TabIndex = 6;
            this.lblAddress1.Text = "Adresa 1:";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(69, 35);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(177, 20);
            this.txtAddress1.TabIndex = 7;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(256, 38);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.TabIndex = 8;
            this.lblAddress2.Text = "Adresa 2:";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(315, 35);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(200, 20);
            this.txtAddress2.TabIndex = 9;
            // 
            // lblTown
            // 
            this.lblTown.AutoSize = true;
            this.lblTown.Location = new System.Drawing.Point(525, 38);
            this.lblTown.Name = "lblTown";
            this.lblTown.TabIndex = 10;
            this.lblTown.Text = "Město:";
            // 
            // txtTown
            // 
            this.txtTown.Location = new System.Drawing.Point(575, 35);
            this.txtTown.Name = "txtTown";
            this.txtTown.Size = new System.Drawing.Size(150, 20);
            this.txtTown.TabIndex = 11;
            // 
            // CustomerFilter
            // 
            this.Controls.Add(this.txtTown);
            this.Controls.Add(this.lblTown);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.lblAddress2);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.lblAddress1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtIc);
            this.Controls.Add(this.lblIc);
            this.Controls.Add(this.cboLocality);
            this.Controls.Add(this.lblLocality);
            this.Name = "CustomerFilter";
            this.Size = new System.Drawing.Size(759, 64);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each condition is added only when its field is filled, so an empty form matches every
        /// customer.
        /// </summary>
        public override IBusinessFilter<Customer> BusinessFilter
        {
            get
            {
                // Example: with Ic "123" and town "X" filled and everything else empty, the group
                // holds two conditions, an IcFilter and a CustomerTownFilter, and a customer must
                // satisfy both.
                FilterGroup<Customer> res = new FilterGroup<Customer>();

                if (!comboBoxLocality.IsEmpty())
                {
                    // The locality condition is built from the selected item's Id.Value.
                    res.Add(new Customers.LocalityFilter(comboBoxLocality.SelectedItem.Id.Value));
                }
                // Only an exact empty string counts as unfilled, so a box holding just spaces
                // still adds a condition with those spaces.
                if (txtIc.Text != "")
                {
                    res.Add(new Customers.IcFilter(txtIc.Text));
                }
                if (txtName.Text != "")
                {
                    res.Add(new Customers.CustomerNameFilter(txtName.Text));
                }
                if (txtAddress1.Text != "")
                {
                    res.Add(new Customers.Address1Filter(txtAddress1.Text));
                }
                if (txtAddress2.Text != "")
                {
                    res.Add(new Customers.Address2Filter(txtAddress2.Text));
                }
                if (txtTown.Text != "")
                {
                    res.Add(new Customers.CustomerTownFilter(txtTown.Text));
                }

                return res;
            }
        }

        public override void Clear()
        {
            // Resets every control that BusinessFilter reads, so a new field has to be added in
            // both places.
            comboBoxLocality.Clear();
            txtIc.Text = "";
            txtName.Text = "";
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            txtTown.Text = "";
        }

        protected override void UseResources()
        {
            lblLocality.Text = Texts.Locality + ":";
            lblIc.Text = Texts.Ic + ":";
            lblName.Text = CoreTexts.Name1 + ":";
            lblAddress1.Text = Texts.Address + " 1:";
            lblAddress2.Text = Texts.Address + " 2:";
            lblTown.Text = Texts.Town + ":";
        }
    }
}
