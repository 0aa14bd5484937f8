using System;

using LanmeRel.Core.Data;
using N0.N3.N9;
using TechnicianReportDetailsCollection = N0.N1.N12.TechnicianReports;
using TechnicianReportDetails = N0.N1.N12.TechnicianReport;
using ObjectsTextObjectColumn = N0.N3.N9.GridTextColumn;
using ObjectsFormattedObjectColumn = N0.N3.N9.FormattedIntegerColumn;
using ObjectsPercentObjectColumn = N0.N3.N9.DataGridViewColumnDouble;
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
