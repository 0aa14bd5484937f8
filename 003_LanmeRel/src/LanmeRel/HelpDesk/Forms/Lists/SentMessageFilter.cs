/*
 * Builds the data filter for the sent-message list from four text boxes and a sent-time range. The
 * constructor creates the controls, then caps the text lengths and sets a date-only format.
 * DataFilter reads the boxes at each access and ANDs one LIKE or BETWEEN condition per filled
 * field. Clear empties the boxes, so the next read gives an empty group. UseResources replaces
 * only the subject label's text; the other labels keep the texts set in InitializeComponent.
 */
using System;
using System.Windows.Forms;
using LanmeRel.Core.Data;
using LanmeRel.Core.UI;
using HelpDeskApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using SentMessage = LanmeRel.HelpDesk.Business.SentMessage;
using DateTimeBox = LanmeRel.Core.UI.DateTextBox;
using DataFilter = LanmeRel.Core.Data.IDataFilter;
using AndFilter = LanmeRel.Core.Data.DataFilterGroup;
using DateTimeBase = LanmeRel.Core.CoreConstants;
using SentMessageTable = LanmeRel.HelpDesk.Data.THdSentMessage;

namespace LanmeRel.HelpDesk.Forms.Lists
{
  /// <summary>
  /// Filtr odeslanych zprav: komu, kopie, skryta kopie, predmet a cas odeslani od-do.
  /// </summary>
  public class SentMessageFilter : FilterControl<SentMessage>
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblRecipient;
    private System.Windows.Forms.TextBox txtRecipient;
    private System.Windows.Forms.Label lblRecipientCc;
    private System.Windows.Forms.TextBox txtRecipientCc;
    private System.Windows.Forms.Label lblRecipientBcc;
    private System.Windows.Forms.TextBox txtRecipientBcc;
    private System.Windows.Forms.Label lblSubject;
    private System.Windows.Forms.TextBox txtSubject;
    private System.Windows.Forms.Label lblSentTime;
    /// <summary>
    /// DateTimeBox is an alias for DateTextBox. Its Value is a nullable DateTime, and null means
    /// that bound was not entered.
    /// </summary>
    private DateTimeBox txtSentTimeFrom;
    private System.Windows.Forms.Label lblSentTimeTo;
    private DateTimeBox txtSentTimeTo;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="application">Business aplikace.</param>
    public SentMessageFilter(HelpDeskApplication application)
      : base(application)
    {
      // This has to run first, because the lines below set properties on the boxes it creates and
      // the fields are null until then.
      InitializeComponent();

      // The same lengths as the columns of hd_sent_message and the boxes of the message form.
      txtRecipient.MaxLength = 256;
      txtRecipientCc.MaxLength = 256;
      txtRecipientBcc.MaxLength = 256;
      txtSubject.MaxLength = 256;
      // Dates are entered with no time of day, which is why DataFilter widens the bounds to whole
      // days.
      txtSentTimeFrom.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearFormat;
      txtSentTimeTo.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearFormat;
    }

    /// <summary>
    /// Uvolni pouzite prostredky.
    /// </summary>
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
      this.lblRecipient = new System.Windows.Forms.Label();
      this.txtRecipient = new System.Windows.Forms.TextBox();
      this.lblRecipientCc = new System.Windows.Forms.Label();
      this.txtRecipientCc = new System.Windows.Forms.TextBox();
      this.lblRecipientBcc = new System.Windows.Forms.Label();
      this.txtRecipientBcc = new System.Windows.Forms.TextBox();
      this.lblSubject = new System.Windows.Forms.Label();
      this.txtSubject = new System.Windows.Forms.TextBox();
      this.lblSentTime = new System.Windows.Forms.Label();
      this.txtSentTimeFrom = new DateTimeBox();
      this.lblSentTimeTo = new System.Windows.Forms.Label();
      this.txtSentTimeTo = new DateTimeBox();
      this.SuspendLayout();
      // 
      // lblRecipient
      // 
      this.lblRecipient.AutoSize = true;
      this.lblRecipient.Location = new System.Drawing.Point(6, 13);
      this.lblRecipient.Name = "lblRecipient";
      this.lblRecipient.Size = new System.Drawing.Size(34, 13);
      this.lblRecipient.TabIndex = 0;
      this.lblRecipient.Text = "Komu:";
      // 
      // txtRecipient
      // 
      this.txtRecipient.Location = new System.Drawing.Point(88, 9);
      this.txtRecipient.Name = "txtRecipient";
      this.txtRecipient.Size = new System.Drawing.Size(136, 20);
      this.txtRecipient.TabIndex = 1;
      // 
      // lblRecipientCc
      // 
      this.lblRecipientCc.AutoSize = true;
      this.lblRecipientCc.Location = new System.Drawing.Point(246, 13);
      this.lblRecipientCc.Name = "lblRecipientCc";
      this.lblRecipientCc.Size = new System.Drawing.Size(36, 13);
      this.lblRecipientCc.TabIndex = 2;
      this.lblRecipientCc.Text = "Kopie:";
      // 
      // txtRecipientCc
      // 
      this.txtRecipientCc.Location = new System.Drawing.Point(339, 9);
      this.txtRecipientCc.Name = "txtRecipientCc";
      this.txtRecipientCc.Size = new System.Drawing.Size(107, 20);
      this.txtRecipientCc.TabIndex = 3;
      // 
      // lblRecipientBcc
      // 
      this.lblRecipientBcc.AutoSize = true;
      this.lblRecipientBcc.Location = new System.Drawing.Point(462, 13);
      this.lblRecipientBcc.Name = "lblRecipientBcc";
      this.lblRecipientBcc.Size = new System.Drawing.Size(42, 13);
      this.lblRecipientBcc.TabIndex = 4;
      this.lblRecipientBcc.Text = "Skrytá:";
      // 
      // txtRecipientBcc
      // 
      this.txtRecipientBcc.Location = new System.Drawing.Point(526, 9);
      this.txtRecipientBcc.Name = "txtRecipientBcc";
      this.txtRecipientBcc.Size = new System.Drawing.Size(141, 20);
      this.txtRecipientBcc.TabIndex = 5;
      // 
      // lblSubject
      // 
      this.lblSubject.AutoSize = true;
      this.lblSubject.Location = new System.Drawing.Point(6, 39);
      this.lblSubject.Name = "lblSubject";
      this.lblSubject.Size = new System.Drawing.Size(50, 13);
      this.lblSubject.TabIndex = 6;
      this.lblSubject.Text = "Předmět:";
      // 
      // txtSubject
      // 
      this.txtSubject.Location = new System.Drawing.Point(88, 36);
      this.txtSubject.Name = "txtSubject";
      this.txtSubject.Size = new System.Drawing.Size(136, 20);
      this.txtSubject.TabIndex = 7;
      // 
      // lblSentTime
      // 
      this.lblSentTime.AutoSize = true;
      this.lblSentTime.Location = new System.Drawing.Point(246, 39);
      this.lblSentTime.Name = "lblSentTime";
      this.lblSentTime.Size = new System.Drawing.Size(87, 13);
      this.lblSentTime.TabIndex = 8;
      this.lblSentTime.Text = "Čas odeslání od:";
      // 
      // txtSentTimeFrom
      // 
      this.txtSentTimeFrom.Location = new System.Drawing.Point(339, 35);
      this.txtSentTimeFrom.Name = "txtSentTimeFrom";
      this.txtSentTimeFrom.ReadOnly = false;
      this.txtSentTimeFrom.Size = new System.Drawing.Size(107, 23);
      this.txtSentTimeFrom.TabIndex = 9;
      this.txtSentTimeFrom.Value = new System.Nullable<System.DateTime>();
      // 
      // lblSentTimeTo
      // 
      this.lblSentTimeTo.AutoSize = true;
      this.lblSentTimeTo.Location = new System.Drawing.Point(462, 39);
      this.lblSentTimeTo.Name = "lblSentTimeTo";
      this.lblSentTimeTo.Size = new System.Drawing.Size(22, 13);
      this.lblSentTimeTo.TabIndex = 10;
      this.lblSentTimeTo.Text = "do:";
      // 
      // txtSentTimeTo
      // 
      this.txtSentTimeTo.Location = new System.Drawing.Point(526, 35);
      this.txtSentTimeTo.Name = "txtSentTimeTo";
      this.txtSentTimeTo.ReadOnly = false;
      this.txtSentTimeTo.Size = new System.Drawing.Size(107, 23);
      this.txtSentTimeTo.TabIndex = 11;
      this.txtSentTimeTo.Value = new System.Nullable<System.DateTime>();
      // 
      // SentMessageFilter
      // 
      this.Controls.Add(this.txtSentTimeTo);
      this.Controls.Add(this.lblSentTimeTo);
      this.Controls.Add(this.txtSentTimeFrom);
      this.Controls.Add(this.lblSentTime);
      this.Controls.Add(this.txtSubject);
      this.Controls.Add(this.lblSubject);
      this.Controls.Add(this.txtRecipientBcc);
      this.Controls.Add(this.lblRecipientBcc);
      this.Controls.Add(this.txtRecipientCc);
      this.Controls.Add(this.lblRecipientCc);
      this.Controls.Add(this.txtRecipient);
      this.Controls.Add(this.lblRecipient);
      this.Name = "SentMessageFilter";
      this.Size = new System.Drawing.Size(677, 65);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// Vraci datovy filtr.
    /// </summary>
    /// <value>Datovy filtr.</value>
    public override DataFilter DataFilter
    {
      // A fresh AND filter on every read; an empty field adds no condition.
      get
      {
        AndFilter aFilter = new AndFilter(LogicalOperator.OperatorAND);

        // Only an exactly empty string is skipped, so a box holding spaces still adds a LIKE
        // condition.
        if (txtRecipient.Text != "")
        {
          aFilter.Add(SentMessageTable.Instance.CreateLikeRecipient(txtRecipient.Text));
        }

        if (txtRecipientCc.Text != "")
        {
          aFilter.Add(SentMessageTable.Instance.CreateLikeRecipientCc(txtRecipientCc.Text));
        }

        if (txtRecipientBcc.Text != "")
        {
          aFilter.Add(SentMessageTable.Instance.CreateLikeRecipientBcc(txtRecipientBcc.Text));
        }

        if (txtSubject.Text != "")
        {
          aFilter.Add(SentMessageTable.Instance.CreateLikeSubject(txtSubject.Text));
        }

        // The range runs from the start of the first day to the end of the last day.
        if (txtSentTimeFrom.Value != null || txtSentTimeTo.Value != null)
        {
          // One filled date is enough to add the range. The empty bound is passed on as a null
          // Value to DateTimeFrom or DateTimeTo.
          aFilter.Add(SentMessageTable.Instance.CreateBetweenSentTime(
            DateTimeBase.DateTimeFrom(txtSentTimeFrom.Value), DateTimeBase.DateTimeTo(txtSentTimeTo.Value)));
        }

        return aFilter;
      }
    }

    /// <summary>
    /// Empties every field, so DataFilter then adds no conditions.
    /// </summary>
    public override void Clear()
    {
      txtRecipient.Text = "";
      txtRecipientCc.Text = "";
      txtRecipientBcc.Text = "";
      txtSubject.Text = "";
      txtSentTimeFrom.Text = "";
      txtSentTimeTo.Text = "";
    }

    /// <summary>
    /// Nastavi popisky tak, jak jsou definovany v resources.
    /// </summary>
    protected override void UseResources()
    {
      // A colon is appended so this label matches the designer labels, which all end with one.
      lblSubject.Text = LanmeRel.HelpDesk.Resources.Texts.Subject + ":";
    }
  }
}
