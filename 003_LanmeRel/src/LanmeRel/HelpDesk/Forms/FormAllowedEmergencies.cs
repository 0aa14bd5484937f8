/*
 * Shows a collection of EmergencyService records in a GridBase grid. DoCreateColumns defines five
 * columns, and GetValues returns one value per column, in the same order, for each record.
 * GetNewForm wraps an EmergencyServiceControl in a FormWindow to show one record.
 * GetNewBusinessObject gives the base class a blank record bound to the application.
 */
using System; 
using System.Windows.Forms;
using LanmeRel.HelpDesk.Resources; 
using LanmeRel.Core;
using LanmeRel.Core.UI;
using EmergencyService = LanmeRel.HelpDesk.Business.EmergencyService;
using DateTimeFormats = LanmeRel.Core.DateTimeFormat;
using FormAllowedEmergency = LanmeRel.HelpDesk.WinUI.EmergencyServiceControl;

namespace LanmeRel.HelpDesk.Forms.Lists { 
	/// <summary>
	/// Summary description for FormAllowedEmergencies.
	/// </summary>
	public class FormAllowedEmergencies : GridBase<LanmeRel.HelpDesk.Business.EmergencyServices,LanmeRel.HelpDesk.Business.EmergencyService> {
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The base constructor receives uid, displayOnly and the collection before
		/// InitializeComponent runs.
		/// </summary>
		public FormAllowedEmergencies (bool displayOnly, LanmeRel.HelpDesk.Business.EmergencyServices emergencyServices, System.Guid uid) : base(uid, displayOnly, emergencyServices) { 

			InitializeComponent();
		}

		protected override void DoCreateColumns () { 
			Columns.Add(new GridTextColumn(Texts.AgreementGroup, 250));
			// Both date columns use the same day-month-year hour-minute-second format, so the From
			// and To values line up.
			Columns.Add(new DateTimeColumn(Texts.EmergencyFrom, 200, DateTimeFormats.DayMonthYearHourMinuteSecondFormat));
			Columns.Add(new DateTimeColumn(Texts.EmergencyTo, 200, DateTimeFormats.DayMonthYearHourMinuteSecondFormat));
			Columns.Add(new GridTextColumn(Texts.Technician, 250));
			Columns.Add(new GridTextColumn(Texts.Phone, 250));
		}
		protected override object[] GetValues (EmergencyService persistentObject)
		{
			// Array positions must match the column order in DoCreateColumns: group name, from,
			// to, technician name, phone.
			return new object[] { persistentObject.AgreementGroup.Name, persistentObject.EmergencyFrom, persistentObject.EmergencyTo, persistentObject.Technician.Name, persistentObject.Phone};
		}

		protected override FormWindow GetNewForm (EmergencyService persistentObject, bool displayOnly)
		{
			// displayOnly is passed straight through, so the control opens read-only whenever the
			// grid was opened read-only.
			FormAllowedEmergency allowedEmergencyForm = new FormAllowedEmergency(persistentObject, displayOnly);
			return new FormWindow(allowedEmergencyForm);
		}

		protected override EmergencyService GetNewBusinessObject ()
		{
			return new EmergencyService(BusinessObjects.Application);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are released only on an explicit Dispose, not from a finalizer.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
