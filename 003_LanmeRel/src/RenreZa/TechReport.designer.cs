using System;

using LanmeRel.Core.Data;
using LanmeRel.Core.UI;
using TechnicianReportDetailsCollection = LanmeRel.HelpDesk.Business.TechnicianReports;
using TechnicianReportDetails = LanmeRel.HelpDesk.Business.TechnicianReport;
using ObjectsTextObjectColumn = LanmeRel.Core.UI.GridTextColumn;
using ObjectsFormattedObjectColumn = LanmeRel.Core.UI.FormattedIntegerColumn;
using ObjectsPercentObjectColumn = LanmeRel.Core.UI.DataGridViewColumnDouble;
using ObjectsColumn = LanmeRel.Core.NumberStringFormat;

namespace RenreZa {
    public class TechReport : GridBase<TechnicianReportDetailsCollection, TechnicianReportDetails> {
        private System.ComponentModel.IContainer components;

        public TechReport(bool displayOnly, TechnicianReportDetailsCollection projects, Guid uid) : base(uid, displayOnly, projects) {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        protected override void DoCreateColumns() {
            this.Columns.Add(new ObjectsTextObjectColumn(
                "Jméno technika", 150));
            this.Columns.Add(new ObjectsFormattedObjectColumn(
                "Osobní číslo", ObjectsColumn.NoFormat));
            this.Columns.Add(new ObjectsPercentObjectColumn(
                "Úspěšnost[%]", 350));
            this.Columns.Add(new ObjectsPercentObjectColumn(
                "Délka[%]", 250));
            this.Columns.Add(new ObjectsFormattedObjectColumn(
                "Celkem zásahů", ObjectsColumn.NumericFormat));
            this.Columns.Add(new ObjectsFormattedObjectColumn(
                "Zásahů v limitu", ObjectsColumn.NumericFormat));
            this.Columns.Add(new ObjectsFormattedObjectColumn(
                "Zásahů mimo limit", ObjectsColumn.NumericFormat));
        }

        protected override object[] GetValues(TechnicianReportDetails persistentObject) {
            return new object[] { 
                persistentObject.TechnicianName,
                persistentObject.TechnicianPersonalNumber,
                persistentObject.TechnicianReportDetails.Fruitfulness,
                persistentObject.TechnicianReportDetails.AverageLength,
                persistentObject.TechnicianReportDetails.Count,
                persistentObject.TechnicianReportDetails.TimelyActionCount,
                persistentObject.TechnicianReportDetails.LateActionCount
            };
        }
    }
}
