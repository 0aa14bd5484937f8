namespace LanmeRel.HelpDesk.GUI
{
	using LanmeRel.Core.UI;
	using comLabourRegisterForm = LanmeRel.HelpDesk.Controls.RequestEscalation.RequestEscalationControl;
	using DateTimeFormat = LanmeRel.Core.DateTimeFormat;

	public class comLabourRegisterList : GridBase<LanmeRel.HelpDesk.Business.Escalations, LanmeRel.HelpDesk.Business.Escalation> {
		private System.ComponentModel.IContainer components;

		private LanmeRel.HelpDesk.Business.Escalations escalations;

		/// <summary>
		/// Constructor de la clase.
		/// </summary>
		public comLabourRegisterList(bool displayOnly, LanmeRel.HelpDesk.Business.Escalations escalations, System.Guid uid)
			: base(uid, displayOnly, escalations) {
			InitializeComponent();
			IsComposite = true;
			// Kept so DoRefreshContextMenu can read the status of the escalation's request.
			this.escalations = escalations;
		}

		/// <summary> 
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion


		/// <summary>
		/// Executes operations for handle content related to the columns of the list.
		/// </summary>
		protected override void DoCreateColumns() {
			// Title, Width, Format.
			Columns.Add(new DateTimeColumn(LanmeRel.HelpDesk.Resources.Texts.HandleTime, 250, DateTimeFormat.DayMonthYearHourMinuteFormat));
			// The five time columns share one date-and-minute format and are compared as values.
			Columns.Add(new DateTimeColumn(LanmeRel.HelpDesk.Resources.Texts.WorkStartTime, 250, DateTimeFormat.DayMonthYearHourMinuteFormat));
			Columns.Add(new DateTimeColumn(LanmeRel.HelpDesk.Resources.Texts.LocalityArriveTime, 250, DateTimeFormat.DayMonthYearHourMinuteFormat));
			Columns.Add(new DateTimeColumn(LanmeRel.HelpDesk.Resources.Texts.LocalityDepartureTime, 250, DateTimeFormat.DayMonthYearHourMinuteFormat));
			Columns.Add(new DateTimeColumn(LanmeRel.HelpDesk.Resources.Texts.WorkEndTime, 250, DateTimeFormat.DayMonthYearHourMinuteFormat));

			Columns.Add(new GridTextColumn(LanmeRel.HelpDesk.Resources.Texts.Technician, 250));
			Columns.Add(new GridTextColumn(LanmeRel.Core.Resources.CoreTexts.Description, 450));
			Columns.Add(new GridTextColumn(LanmeRel.HelpDesk.Resources.Texts.InternalDescription, 450));
		}

		/// <summary>
		/// Executes operations for get the data from an object of the bussines.
		/// </summary>
		/// <returns>The values to be stored in an element of the list.</returns>
		/// <param name="persistentObject">The object with the data.</param>
		protected override object[] GetValues(LanmeRel.HelpDesk.Business.Escalation persistentObject) {
			// The order here must match the column order in DoCreateColumns: five times,
			// technician, description, internal description.
			return new object [] { 
				persistentObject.HandleTime,
				persistentObject.WorkStartTime,
				persistentObject.ArriveTime,
				persistentObject.DepartureTime,
				persistentObject.WorkEndTime,
				persistentObject.Technician.Name,
				persistentObject.Info,
				persistentObject.InternalInfo
			};
		}

		protected override void DoRefreshContextMenu(){
			// Non-administrators lose New, Edit and Delete while the request is Closed or Solved;
			// administrators keep the menu as the base class left it.
			if(escalations.Request.RequestStatus == LanmeRel.HelpDesk.Business.Request.TRequestStatus.Closed || escalations.Request.RequestStatus == LanmeRel.HelpDesk.Business.Request.TRequestStatus.Solved){
				if(!Application.UserEmployee.IsAdministrator){
					this.mniNew.Enabled = false;
					this.mniEdit.Enabled = false;
					this.mniDelete.Enabled = false;
				}
			}
		}

		protected override FormWindow GetNewForm(LanmeRel.HelpDesk.Business.Escalation persistentObject, bool displayOnly) {
			// displayOnly is passed through, so a read-only list opens read-only edit forms.
			return new FormWindow(new comLabourRegisterForm(persistentObject, displayOnly));
		}

		protected override LanmeRel.HelpDesk.Business.Escalation GetNewBusinessObject() {
			// The new record is built against the Request of BusinessObjects, not the escalation
			// itself.
			LanmeRel.HelpDesk.Business.Escalation l = new LanmeRel.HelpDesk.Business.Escalation(BusinessObjects.Request);
			return l;
		}


	}
}
