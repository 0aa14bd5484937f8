namespace LanmeRel.HelpDesk
{
  partial class SplashScreen
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.lblText = new System.Windows.Forms.Label();
      this.lblLicensedTo = new System.Windows.Forms.Label();
      this.lblLicenseKey = new System.Windows.Forms.Label();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      this.SuspendLayout();
      //
      // panel1
      //
      this.panel1.Controls.Add(this.lblLicenseKey);
      this.panel1.Controls.Add(this.lblLicensedTo);
      this.panel1.Controls.Add(this.lblText);
      this.panel1.Controls.Add(this.pictureBox2);
      this.panel1.Size = new System.Drawing.Size(390, 239);
      //
      // pictureBox2
      //
      this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.pictureBox2.Location = new System.Drawing.Point(25, 25);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(340, 91);
      this.pictureBox2.TabIndex = 0;
      this.pictureBox2.TabStop = false;
      //
      // lblText
      //
      this.lblText.Location = new System.Drawing.Point(25, 137);
      this.lblText.Name = "lblText";
      this.lblText.Size = new System.Drawing.Size(340, 17);
      this.lblText.TabIndex = 1;
      this.lblText.Text = "label1";
      this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // lblLicensedTo
      //
      this.lblLicensedTo.Location = new System.Drawing.Point(25, 164);
      this.lblLicensedTo.Name = "lblLicensedTo";
      this.lblLicensedTo.Size = new System.Drawing.Size(340, 17);
      this.lblLicensedTo.TabIndex = 1;
      this.lblLicensedTo.Text = "label1";
      this.lblLicensedTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // lblLicenseKey
      //
      this.lblLicenseKey.Location = new System.Drawing.Point(25, 195);
      this.lblLicenseKey.Name = "lblLicenseKey";
      this.lblLicenseKey.Size = new System.Drawing.Size(340, 17);
      this.lblLicenseKey.TabIndex = 1;
      this.lblLicenseKey.Text = "label1";
      this.lblLicenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // SplashScreen
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(390, 239);
      this.Name = "SplashScreen";
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.Label lblText;
    private System.Windows.Forms.Label lblLicenseKey;
    private System.Windows.Forms.Label lblLicensedTo;
  }
}
