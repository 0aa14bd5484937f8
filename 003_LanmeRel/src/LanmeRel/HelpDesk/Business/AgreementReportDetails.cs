/*
 * Loads the report lines of one agreement and sums them up: counts of lines with and without a
 * service level limit, how many finished within or past that limit, and averages built on those
 * counts. Fill builds the filter and the base class fills the items, each made by
 * GetNewPersistentObject with this collection's pin and name.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using DActions = LanmeRel.HelpDesk.Data.RequestAgreementTable;
using DAgreements = LanmeRel.HelpDesk.Data.THdRequest;
using Ext = LanmeRel.Core.CoreConstants;
namespace LanmeRel.HelpDesk.Business {
	using System;
	using LanmeRel.Core.Data;

	/* ActionStats */
	public class AgreementReportDetails : PersistentObjects<AgreementReportDetail> {

		private int agreementPin;
		private string agreementName;
	
		public AgreementReportDetails(BusinessApplication application, int agreementPin, string agreementName)
			: base(application) {
			IsDictionary = false;
			this.agreementPin = agreementPin;
			this.agreementName = agreementName;
		}

		public int ActionWithoutLimitCount {
			get {
				int count = 0;
				foreach (AgreementReportDetail item in this) {
					if (item.ServiceLevelLimit == null) count++;
				}
				return count;
			}
		}

		public int ActionWithLimitCount {
			get {
				int count = 0;
				foreach (AgreementReportDetail item in this) {
					if (item.ServiceLevelLimit != null) count++;
				}
				return count;
			}
		}

		public int TimelyActionCount {
			get {
				int count = 0;
				foreach (AgreementReportDetail item in this) {
					// A null limit makes both this and the late comparison false, so lines without
					// a limit are counted as neither timely nor late.
					if (item.ServiceLevelLimit >= item.Length) count++;
				}
				return count;
			}
		}

		public int LateActionCount {
			get {
				int count = 0;
				foreach (AgreementReportDetail item in this) {
					if (item.ServiceLevelLimit < item.Length) count++;
				}
				return count;
			}
		}

		/* Average length in percent from limit */
		public double AverageLength {
			get {
				double lenP = 0;
				if (ActionWithLimitCount == 0) return lenP;

				// Lines without a limit add 0, so summing over all items and dividing by the
				// limited count averages only the limited ones.
				foreach (AgreementReportDetail item in this) {
					lenP += item.LengthInPercent;
				}

				return lenP / ActionWithLimitCount;
			}
		}
		/* Fruitfulness in percent */
		public double Fruitfulness {
			get {

				if (ActionWithLimitCount == 0) return 0;

				// E.g. 3 timely out of 4 limited lines gives 75.
				return 
					(double)TimelyActionCount / 
					(double)ActionWithLimitCount * 100;
			}
		}

		#region implementation abstract
		protected override AgreementReportDetail GetNewPersistentObject(DaoRow row) {
			return new AgreementReportDetail(Application, agreementPin, agreementName, row);
		}
		protected override MapTable GetTable() { return DActions.Instance; }
		#endregion

		public void Fill(DateTime? dateFrom, DateTime? dateTo) {
			DataFilterGroup filter = new DataFilterGroup(LogicalOperator.OperatorAND);
			// Only requests with an end time are loaded; a date range is added when either bound
			// is given, each bound passed through the CoreConstants helpers.
			filter.Add(DAgreements.Instance.CreateNullCondition("request_end_time", OperatorForNullValue.IsNot));
			filter.Add(DAgreements.Instance.CreateByPin(agreementPin));
			if (dateFrom != null || dateTo != null) {
				filter.Add(DAgreements.Instance.
				           CreateBetweenRequestTime(Ext.DateTimeFrom(dateFrom), 
				                              Ext.DateTimeTo(dateTo)));
			}

			Fill(filter);
		}
	}
}
