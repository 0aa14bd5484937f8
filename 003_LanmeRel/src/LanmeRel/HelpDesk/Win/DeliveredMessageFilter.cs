/*
 * Builds the filter for a list of delivered messages from five inputs: message type, delivery
 * date, sender, subject, and a choice between processed, unprocessed or all. The constructor fills
 * the type box from the application's message types and sets the date box format and the text
 * length limits. DataFilter turns each filled input into one condition on the delivered message
 * table and joins them with AND. Clear resets every input that DataFilter reads.
 */
using System;
using System.Windows.Forms;
using LanmeRel.HelpDesk.Data;
using LanmeRel.Core.Data;
using LanmeRel.Core.UI;
using HelpDeskApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using DeliveredMessage = LanmeRel.HelpDesk.Business.DeliveredMessage;
using MessageType = LanmeRel.HelpDesk.Business.RequestType;
using DateTimeBox = LanmeRel.Core.UI.DateTextBox;
using DataFilter = LanmeRel.Core.Data.IDataFilter;
using AndFilter = LanmeRel.Core.Data.DataFilterGroup;
using Relation = LanmeRel.Core.Data.RelationalOperator;
using DeliveredMessageTable = LanmeRel.HelpDesk.Data.THdDeliveredMessage;

namespace LanmeRel.HelpDesk.Win
{
  /// <summary>
  /// Filtr dorucenych zprav.
  /// </summary>
  public class DeliveredMessageFilter : FilterControl<DeliveredMessage>
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblMessageType;
		private System.Windows.Forms.ComboBox cboMessageType;
		private System.Windows.Forms.Label lblDeliveredTime;
		private System.Windows.Forms.Label lblSender;
		private System.Windows.Forms.TextBox txtSender;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.TextBox txtSubject;
		private DateTimeBox txtDeliveredTime;
		private System.Windows.Forms.RadioButton rdbProcessed;
		private System.Windows.Forms.RadioButton rdbUnprocessed;
		private System.Windows.Forms.RadioButton rdbAll;
		/// <summary>
		/// Typed wrapper over cboMessageType; its IsEmpty and SelectedItem decide whether a type
		/// condition is added and which one.
		/// </summary>
		private ComboBoxHelper<MessageType> messageTypeComboBox;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="application">Business aplikace.</param>
    public DeliveredMessageFilter(HelpDeskApplication application)
      : base(application)
    {
      InitializeComponent();
      // The second argument is false here; CustomerControl passes its displayOnly flag in the same
      // place.
      messageTypeComboBox = new ComboBoxHelper<MessageType>(cboMessageType, false);
      messageTypeComboBox.FillData(application.RequestTypes.MessageTypes);

      // The box takes a date written as dd.MM.yyyy, ten characters (its format sets the length).
      txtDeliveredTime.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearFormat;
      // These limits apply to typing only; the typed text is passed on to the sender and subject
      // like-conditions.
      txtSender.MaxLength = 32;
      txtSubject.MaxLength = 256;
    }

    /// <summary>
    /// Uvolni pouzite prostredky.
    /// </summary>
    /// <param name="disposing">
    /// <c>true</c> kdyz se maji umazat vsechny spravovane prostredky, jinak
    /// <c>false</c>.
    /// </param>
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
      this.lblMessageType = new System.Windows.Forms.Label();
      this.cboMessageType = new System.Windows.Forms.ComboBox();
      this.lblDeliveredTime = new System.Windows.Forms.Label();
      this.lblSender = new System.Windows.Forms.Label();
      this.txtSender = new System.Windows.Forms.TextBox();
      this.lblSubject = new System.Windows.Forms.Label();
      this.txtSubject = new System.Windows.Forms.TextBox();
      this.txtDeliveredTime = new DateTimeBox();
      this.rdbProcessed = new System.Windows.Forms.RadioButton();
      this.rdbUnprocessed = new System.Windows.Forms.RadioButton();
      this.rdbAll = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      // 
      // lblMessageType
      // 
      this.lblMessageType.AutoSize = true;
      this.lblMessageType.Location = new System.Drawing.Point(6, 13);
      this.lblMessageType.Name = "lblMessageType";
      this.lblMessageType.Size = new System.Drawing.Size(62, 13);
      this.lblMessageType.TabIndex = 0;
      this.lblMessageType.Text = "Typ zprávy:";
      // 
      // cboMessageType
      // 
      this.cboMessageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboMessageType.FormattingEnabled = true;
      this.cboMessageType.Location = new System.Drawing.Point(88, 9);
      this.cboMessageType.Name = "cboMessageType";
      this.cboMessageType.Size = new System.Drawing.Size(136, 21);
      this.cboMessageType.TabIndex = 1;
      // 
      // lblDeliveredTime
      // 
      this.lblDeliveredTime.AutoSize = true;
      this.lblDeliveredTime.Location = new System.Drawing.Point(246, 12);
      this.lblDeliveredTime.Name = "lblDeliveredTime";
      this.lblDeliveredTime.Size = new System.Drawing.Size(87, 13);
      this.lblDeliveredTime.TabIndex = 2;
      this.lblDeliveredTime.Text = "Datum doručení:";
      // 
      // lblSender
      // 
      this.lblSender.AutoSize = true;
      this.lblSender.Location = new System.Drawing.Point(462, 13);
      this.lblSender.Name = "lblSender";
      this.lblSender.Size = new System.Drawing.Size(58, 13);
      this.lblSender.TabIndex = 4;
      this.lblSender.Text = "Odesílatel:";
      // 
      // txtSender
      // 
      this.txtSender.Location = new System.Drawing.Point(526, 9);
      this.txtSender.Name = "txtSender";
      this.txtSender.Size = new System.Drawing.Size(141, 20);
      this.txtSender.TabIndex = 5;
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
      // txtDeliveredTime
      // 
      this.txtDeliveredTime.Location = new System.Drawing.Point(339, 9);
      this.txtDeliveredTime.Name = "txtDeliveredTime";
      this.txtDeliveredTime.ReadOnly = false;
      this.txtDeliveredTime.Size = new System.Drawing.Size(107, 23);
      this.txtDeliveredTime.TabIndex = 3;
      this.txtDeliveredTime.Value = new System.Nullable<System.DateTime>();
      // 
      // rdbProcessed
      // 
      this.rdbProcessed.AutoSize = true;
      this.rdbProcessed.Location = new System.Drawing.Point(249, 37);
      this.rdbProcessed.Name = "rdbProcessed";
      this.rdbProcessed.Size = new System.Drawing.Size(83, 17);
      this.rdbProcessed.TabIndex = 8;
      this.rdbProcessed.Text = "Zpracované";
      this.rdbProcessed.UseVisualStyleBackColor = true;
      // 
      // rdbUnprocessed
      // 
      this.rdbUnprocessed.AutoSize = true;
      this.rdbUnprocessed.Location = new System.Drawing.Point(339, 37);
      this.rdbUnprocessed.Name = "rdbUnprocessed";
      this.rdbUnprocessed.Size = new System.Drawing.Size(95, 17);
      this.rdbUnprocessed.TabIndex = 9;
      this.rdbUnprocessed.Text = "Nezpracované";
      this.rdbUnprocessed.UseVisualStyleBackColor = true;
      // 
      // rdbAll
      // 
      this.rdbAll.AutoSize = true;
      this.rdbAll.Checked = true;
      this.rdbAll.Location = new System.Drawing.Point(465, 37);
      this.rdbAll.Name = "rdbAll";
      this.rdbAll.Size = new System.Drawing.Size(159, 17);
      this.rdbAll.TabIndex = 10;
      this.rdbAll.TabStop = true;
      this.rdbAll.Text = "Zpracované i nezpracované";
      this.rdbAll.UseVisualStyleBackColor = true;
      // 
      // DeliveredMessageFilter
      // 
      this.Controls.Add(this.rdbAll);
      this.Controls.Add(this.rdbUnprocessed);
      this.Controls.Add(this.rdbProcessed);
      this.Controls.Add(this.txtDeliveredTime);
      this.Controls.Add(this.txtSubject);
      this.Controls.Add(this.lblSubject);
      this.Controls.Add(this.txtSender);
      this.Controls.Add(this.lblSender);
      this.Controls.Add(this.lblDeliveredTime);
      this.Controls.Add(this.cboMessageType);
      this.Controls.Add(this.lblMessageType);
      this.Name = "DeliveredMessageFilter";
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
      get
      {
        // Every filled input adds one condition. For example, subject "abc" with Unprocessed
        // checked gives two conditions, while untouched inputs with All checked leave the group
        // empty.
        AndFilter aFilter = new AndFilter(LogicalOperator.OperatorAND);

        if (!messageTypeComboBox.IsEmpty())
        {
          // IsEmpty guards this line, so SelectedItem is set here; Id.Value still expects the
          // chosen type to carry an id.
          aFilter.Add(DeliveredMessageTable.Instance.CreateByIdMessageType(messageTypeComboBox.SelectedItem.Id.Value, Relation.Equals));
        }

        // The box text decides whether the date is used; Value.Value then expects that text to
        // hold a date.
        if (txtDeliveredTime.Text != "")
        {
          // Keeps messages delivered on the given day; the time of day is not compared.
          aFilter.Add(DeliveredMessageTable.Instance.CreateBetweenDeliveredTime(txtDeliveredTime.Value.Value));
        }

        if (txtSender.Text != "")
        {
          aFilter.Add(DeliveredMessageTable.Instance.CreateLikeSender(txtSender.Text));
        }

        if (txtSubject.Text != "")
        {
          aFilter.Add(DeliveredMessageTable.Instance.CreateLikeSubject(txtSubject.Text));
        }

        // All three radio buttons sit directly on this control, so only one can be checked; All
        // adds no condition.
        if (rdbProcessed.Checked)
        {
          aFilter.Add(DeliveredMessageTable.Instance.CreateByProcessed(true));
        }

        if (rdbUnprocessed.Checked)
        {
          aFilter.Add(DeliveredMessageTable.Instance.CreateByProcessed(false));
        }

        return aFilter;
      }
    }

    /// <summary>
    /// After this, DataFilter adds no date, sender, subject or processed condition; whether a type
    /// condition is added depends on the helper's Clear.
    /// </summary>
    public override void Clear()
    {
      messageTypeComboBox.Clear();
      txtDeliveredTime.Text = "";
      txtSender.Text = "";
      txtSubject.Text = "";
      rdbAll.Checked = true;
    }

    /// <summary>
    /// Nastavi popisky tak, jak jsou definovany v resources.
    /// </summary>
    protected override void UseResources()
    {
      // Replaces the Czech designer captions with resource texts; only captions change, and any
      // values already entered stay.
      lblMessageType.Text = LanmeRel.HelpDesk.Resources.Texts.MessageType + ":";
      lblDeliveredTime.Text = LanmeRel.HelpDesk.Resources.Texts.DeliveredTime + ":";
      lblSender.Text = LanmeRel.HelpDesk.Resources.Texts.Sender + ":";
      lblSubject.Text = LanmeRel.HelpDesk.Resources.Texts.Subject + ":";
      rdbProcessed.Text = LanmeRel.HelpDesk.Resources.Texts.Processed;
      rdbUnprocessed.Text = LanmeRel.HelpDesk.Resources.Texts.Unprocessed;
      rdbAll.Text = LanmeRel.HelpDesk.Resources.Texts.All;
    }
  }
}
