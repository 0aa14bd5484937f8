using System;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Resources;
using Cor = LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk
{
  /// <summary>
  /// About box (Help > About): the product, its logo and the licence it runs under, with one
  /// button that closes it.
  /// </summary>
  public class AboutForm : Form
  {
    private System.ComponentModel.IContainer components = null;
    private PictureBox picLogo;
    private Label lblProduct;
    private Label lblText;
    private Label lblLicensedTo;
    private Label lblLicenseKey;
    private Button btnOk;

    public AboutForm(string licensedTo, string licenseKey)
    {
      // The texts are set only after InitializeComponent, which creates the labels and the button
      // they go into.
      this.InitializeComponent();

      this.Text = Cor.CoreTexts.MnuAboutApplicationFormat(Constants.ProductName);
      this.Icon = LanmeRel.HelpDesk.Properties.Resources.favicon;
      this.picLogo.BackgroundImage = Icons.logo;
      this.lblProduct.Text = Constants.ProductName;
      this.lblText.Text = "(c) 2007, Example Software a.s. " + Cor.CoreTexts.AllRightsReserved;
      this.lblLicensedTo.Text = Cor.CoreTexts.LicensedTo + ": " + licensedTo;
      this.lblLicenseKey.Text = Cor.CoreTexts.LicenseKey + ": " + licenseKey;
      this.btnOk.Text = Cor.CoreTexts.OK;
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
      this.picLogo = new System.Windows.Forms.PictureBox();
      this.lblProduct = new System.Windows.Forms.Label();
      this.lblText = new System.Windows.Forms.Label();
      this.lblLicensedTo = new System.Windows.Forms.Label();
      this.lblLicenseKey = new System.Windows.Forms.Label();
      this.btnOk = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // picLogo
      // 
      this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.picLogo.Location = new System.Drawing.Point(12, 12);
      this.picLogo.Name = "picLogo";
      this.picLogo.Size = new System.Drawing.Size(96, 96);
      this.picLogo.TabIndex = 0;
      this.picLogo.TabStop = false;
      // 
      // lblProduct
      // 
      this.lblProduct.AutoSize = true;
      this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
      this.lblProduct.Location = new System.Drawing.Point(120, 12);
      this.lblProduct.Name = "lblProduct";
      this.lblProduct.TabIndex = 1;
      // 
      // lblText
      // 
      this.lblText.AutoSize = true;
      this.lblText.Location = new System.Drawing.Point(120, 42);
      this.lblText.Name = "lblText";
      this.lblText.TabIndex = 2;
      // 
      // lblLicensedTo
      // 
      this.lblLicensedTo.AutoSize = true;
      this.lblLicensedTo.Location = new System.Drawing.Point(120, 68);
      this.lblLicensedTo.Name = "lblLicensedTo";
      this.lblLicensedTo.TabIndex = 3;
      // 
      // lblLicenseKey
      // 
      this.lblLicenseKey.AutoSize = true;
      this.lblLicenseKey.Location = new System.Drawing.Point(120, 90);
      this.lblLicenseKey.Name = "lblLicenseKey";
      this.lblLicenseKey.TabIndex = 4;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(347, 122);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 5;
      this.btnOk.UseVisualStyleBackColor = true;
      // 
      // AboutForm
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnOk;
      this.ClientSize = new System.Drawing.Size(434, 157);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.lblLicenseKey);
      this.Controls.Add(this.lblLicensedTo);
      this.Controls.Add(this.lblText);
      this.Controls.Add(this.lblProduct);
      this.Controls.Add(this.picLogo);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
