/*
 * Loads ProjectHandlerBinding objects from the DWorkItems table for one technician, using
 * conditions built by DRequestWorkloads. The work_end_time column splits them into two views:
 * FilterCurrent keeps rows where it is null, and FilterHistory keeps rows where it is set. A row
 * matching the technician therefore falls into exactly one view.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using DWorkItems = LanmeRel.HelpDesk.Data.EscalatedRequestTable;
using DRequestWorkloads = LanmeRel.HelpDesk.Data.THdRequestEscalation;
namespace LanmeRel.HelpDesk.Business {
	using System.Resources;
	
	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	public class EscalatedRequests : PersistentObjects<ProjectHandlerBinding> {
	
		public EscalatedRequests(BusinessApplication application)
			: base(application) {
			// Items are kept as a plain list, not as a dictionary.
			IsDictionary = false;
		}
		#region implementation abstract
		protected override ProjectHandlerBinding GetNewPersistentObject(DaoRow row) {
			return new ProjectHandlerBinding(Application, row);
		}
		protected override MapTable GetTable() { return DWorkItems.Instance; }
		#endregion

		public void FilterCurrent(int idTechnician) {
			// With AND, a row must match the technician and also pass the null test.
			DataFilterGroup filter = new DataFilterGroup(LogicalOperator.OperatorAND);
			filter.Add(DRequestWorkloads.Instance.
			           CreateByIdTechnician(idTechnician));
			filter.Add(DRequestWorkloads.Instance.CreateNullCondition("work_end_time", OperatorForNullValue.Is));

			Fill(filter);
		}

		public void FilterHistory(int idTechnician) {
			DataFilterGroup filter = new DataFilterGroup(LogicalOperator.OperatorAND);
			filter.Add(DRequestWorkloads.Instance.
			           CreateByIdTechnician(idTechnician));
			// IsNot selects only rows whose work has an end time.
			filter.Add(DRequestWorkloads.Instance.CreateNullCondition("work_end_time", OperatorForNullValue.IsNot));

			Fill(filter);
		}
	}
}
