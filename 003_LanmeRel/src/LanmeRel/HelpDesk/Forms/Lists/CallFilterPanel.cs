/*
 * Collects search conditions for calls of one direction and hands them over as a CallFilter. The
 * constructor builds the labels and boxes, fixes the direction, and sets both date boxes to
 * day-month-year entry. Each read of CustomFilter copies the current box contents and that
 * direction into a new filter, and CallGrid.CreateRows casts what it receives to CallFilter before
 * loading calls. Clear and UseResources only touch the boxes and labels.
 */
using System;
using System.Windows.Forms;
using LanmeRel.Core.Business;
using LanmeRel.Core.UI;
using HelpDeskApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using Call = LanmeRel.HelpDesk.Business.Call;
using CallFilter = LanmeRel.HelpDesk.Business.CallFilter;
using DateTimeBox = LanmeRel.Core.UI.DateTextBox;
using DateTimeBase = LanmeRel.Core.CoreConstants;

namespace LanmeRel.HelpDesk.Forms.Lists
{
  /// <summary>
  /// Filtr hovoru jednoho smeru (prichozi nebo odchozi): datum hovoru od-do, cislo volajiciho,
  /// volane cislo, cislo hovoru a poznamka. Hovory nacita aplikacni server podle filtru.
  /// </summary>
  public class CallFilterPanel : FilterControl<Call>
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblCallDate;
    private DateTimeBox txtCallDateFrom;
    private System.Windows.Forms.Label lblCallDateTo;
    private DateTimeBox txtCallDateTo;
    private System.Windows.Forms.Label lblSrc;
    private System.Windows.Forms.TextBox txtSrc;
    private System.Windows.Forms.Label lblDst;
    private System.Windows.Forms.TextBox txtDst;
    private System.Windows.Forms.Label lblUniqueId;
    private System.Windows.Forms.TextBox txtUniqueId;
    private System.Windows.Forms.Label lblNote;
    private System.Windows.Forms.TextBox txtNote;

    /// <summary>
    /// Set once by the constructor and copied into every filter, so one panel only ever searches
    /// one direction; Clear leaves it alone.
    /// </summary>
    private Call.CallDirection callType;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="application">Business aplikace.</param>
    /// <param name="callType">Smer hovoru, ktery uzel zobrazuje.</param>
    public CallFilterPanel(HelpDeskApplication application, Call.CallDirection callType)
      : base(application)
    {
      // Must run before the Format lines below, because it creates the two date boxes that they
      // set.
      InitializeComponent();
      this.callType = callType;

      txtCallDateFrom.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearFormat;
      txtCallDateTo.Format = LanmeRel.Core.DateTimeFormat.DayMonthYearFormat;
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
      this.lblCallDate = new System.Windows.Forms.Label();
      this.txtCallDateFrom = new DateTimeBox();
      this.lblCallDateTo = new System.Windows.Forms.Label();
      this.txtCallDateTo = new DateTimeBox();
      this.lblSrc = new System.Windows.Forms.Label();
      this.txtSrc = new System.Windows.Forms.TextBox();
      this.lblDst = new System.Windows.Forms.Label();
      this.txtDst = new System.Windows.Forms.TextBox();
      this.lblUniqueId = new System.Windows.Forms.Label();
      this.txtUniqueId = new System.Windows.Forms.TextBox();
      this.lblNote = new System.Windows.Forms.Label();
      this.txtNote = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // lblCallDate
      // 
      this.lblCallDate.AutoSize = true;
      this.lblCallDate.Location = new System.Drawing.Point(6, 13);
      this.lblCallDate.Name = "lblCallDate";
      this.lblCallDate.Size = new System.Drawing.Size(76, 13);
      this.lblCallDate.TabIndex = 0;
      this.lblCallDate.Text = "Čas volání od:";
      // 
      // txtCallDateFrom
      // 
      this.txtCallDateFrom.Location = new System.Drawing.Point(88, 9);
      this.txtCallDateFrom.Name = "txtCallDateFrom";
      this.txtCallDateFrom.ReadOnly = false;
      this.txtCallDateFrom.Size = new System.Drawing.Size(107, 23);
      this.txtCallDateFrom.TabIndex = 1;
      this.txtCallDateFrom.Value = new System.Nullable<System.DateTime>();
      // 
      // lblCallDateTo
      // 
      this.lblCallDateTo.AutoSize = true;
      this.lblCallDateTo.Location = new System.Drawing.Point(206, 13);
      this.lblCallDateTo.Name = "lblCallDateTo";
      this.lblCallDateTo.Size = new System.Drawing.Size(22, 13);
      this.lblCallDateTo.TabIndex = 2;
      this.lblCallDateTo.Text = "do:";
      // 
      // txtCallDateTo
      // 
      this.txtCallDateTo.Location = new System.Drawing.Point(234, 9);
      this.txtCallDateTo.Name = "txtCallDateTo";
      this.txtCallDateTo.ReadOnly = false;
      this.txtCallDateTo.Size = new System.Drawing.Size(107, 23);
      this.txtCallDateTo.TabIndex = 3;
      this.txtCallDateTo.Value = new System.Nullable<System.DateTime>();
      // 
      // lblUniqueId
      // 
      this.lblUniqueId.AutoSize = true;
      this.lblUniqueId.Location = new System.Drawing.Point(360, 13);
      this.lblUniqueId.Name = "lblUniqueId";
      this.lblUniqueId.Size = new System.Drawing.Size(70, 13);
      this.lblUniqueId.TabIndex = 4;
      this.lblUniqueId.Text = "Číslo hovoru:";
      // 
      // txtUniqueId
      // 
      this.txtUniqueId.Location = new System.Drawing.Point(446, 9);
      this.txtUniqueId.Name = "txtUniqueId";
      this.txtUniqueId.Size = new System.Drawing.Size(141, 20);
      this.txtUniqueId.TabIndex = 5;
      // 
      // lblSrc
      // 
      this.lblSrc.AutoSize = true;
      this.lblSrc.Location = new System.Drawing.Point(6, 39);
      this.lblSrc.Name = "lblSrc";
      this.lblSrc.Size = new System.Drawing.Size(52, 13);
      this.lblSrc.TabIndex = 6;
      this.lblSrc.Text = "Volající:";
      // 
      // txtSrc
      // 
      this.txtSrc.Location = new System.Drawing.Point(88, 36);
      this.txtSrc.Name = "txtSrc";
      this.txtSrc.Size = new System.Drawing.Size(107, 20);
      this.txtSrc.TabIndex = 7;
      // 
      // lblDst
      // 
      this.lblDst.AutoSize = true;
      this.lblDst.Location = new System.Drawing.Point(206, 39);
      this.lblDst.Name = "lblDst";
      this.lblDst.Size = new System.Drawing.Size(46, 13);
      this.lblDst.TabIndex = 8;
      this.lblDst.Text = "Volaný:";
      // 
      // txtDst
      // 
      this.txtDst.Location = new System.Drawing.Point(258, 36);
      this.txtDst.Name = "txtDst";
      this.txtDst.Size = new System.Drawing.Size(83, 20);
      this.txtDst.TabIndex = 9;
      // 
      // lblNote
      // 
      this.lblNote.AutoSize = true;
      this.lblNote.Location = new System.Drawing.Point(360, 39);
      this.lblNote.Name = "lblNote";
      this.lblNote.Size = new System.Drawing.Size(36, 13);
      this.lblNote.TabIndex = 10;
      this.lblNote.Text = "Popis:";
      // 
      // txtNote
      // 
      this.txtNote.Location = new System.Drawing.Point(446, 36);
      this.txtNote.Name = "txtNote";
      this.txtNote.Size = new System.Drawing.Size(141, 20);
      this.txtNote.TabIndex = 11;
      // 
      // CallFilterPanel
      // 
      this.Controls.Add(this.txtNote);
      this.Controls.Add(this.lblNote);
      this.Controls.Add(this.txtDst);
      this.Controls.Add(this.lblDst);
      this.Controls.Add(this.txtSrc);
      this.Controls.Add(this.lblSrc);
      this.Controls.Add(this.txtUniqueId);
      this.Controls.Add(this.lblUniqueId);
      this.Controls.Add(this.txtCallDateTo);
      this.Controls.Add(this.lblCallDateTo);
      this.Controls.Add(this.txtCallDateFrom);
      this.Controls.Add(this.lblCallDate);
      this.Name = "CallFilter";
      this.Size = new System.Drawing.Size(677, 65);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// Filtr pro aplikacni server; smer hovoru je dan uzlem, ostatni polozky jsou prazdne, pokud
    /// nejsou vyplneny.
    /// </summary>
    public override CustomFilterBase<Call> CustomFilter
    {
      get
      {
        // A fresh filter is built on every read, so a filter already handed out keeps its values
        // when the user edits the boxes afterwards.
        CallFilter filter = new CallFilter();
        filter.CallType = callType;
        // The range runs from the start of the first day to the end of the last day.
        filter.CallDateFrom = DateTimeBase.DateTimeFrom(txtCallDateFrom.Value);
        filter.CallDateTo = DateTimeBase.DateTimeTo(txtCallDateTo.Value);
        // Texts are copied exactly as typed, with no trimming, so an empty box gives an empty
        // string.
        filter.Src = txtSrc.Text;
        filter.Dst = txtDst.Text;
        filter.UniqueId = txtUniqueId.Text;
        filter.Note = txtNote.Text;
        return filter;
      }
    }

    /// <summary>
    /// Empties every field; the call direction stays.
    /// </summary>
    public override void Clear()
    {
      txtCallDateFrom.Text = "";
      txtCallDateTo.Text = "";
      txtSrc.Text = "";
      txtDst.Text = "";
      txtUniqueId.Text = "";
      txtNote.Text = "";
    }

    /// <summary>
    /// Nastavi popisky tak, jak jsou definovany v resources.
    /// </summary>
    protected override void UseResources()
    {
      // Only these two labels are replaced; the date, caller and callee labels keep the Czech
      // texts set in InitializeComponent.
      lblUniqueId.Text = LanmeRel.HelpDesk.Resources.Texts.CallNumber + ":";
      lblNote.Text = LanmeRel.Core.Resources.CoreTexts.Description + ":";
    }
  }
}
