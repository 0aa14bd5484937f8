/*
 * Finished requests of one technician, loaded by Fill, with counts and ratios computed from each
 * detail's ServiceLevelLimit and Length. Every property re-enumerates the list and recomputes each
 * detail's limit, so nothing is cached. A detail without a limit counts only toward
 * ActionWithoutLimitCount. A detail with a limit is timely when its Length does not exceed the
 * limit and late otherwise.
 */
using System;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{
	public class TechnicianReportDetails : Core.Business.PersistentObjects<TechnicianReportDetail>
	{
		#region Fields

		private int idTechnician;
		private string technicianName;
		private int technicianPersonalNumber;

		#endregion

		#region Constructors

		public TechnicianReportDetails(Core.Business.BusinessApplication application, int idTechnician, string technicianName, int technicianPersonalNumber)
			: base(application)
		{
			IsDictionary = false;
			this.idTechnician = idTechnician;
			this.technicianName = technicianName;
			this.technicianPersonalNumber = technicianPersonalNumber;
		}

		#endregion

		#region Public Properties

		public int ActionWithoutLimitCount
		{
			get
			{
				int actionWithoutLimitCount = 0;

				foreach (TechnicianReportDetail reportDetail in this)
				{
					if (reportDetail.ServiceLevelLimit == null)
					{
						actionWithoutLimitCount++;
					}
				}

				return actionWithoutLimitCount;
			}
		}

		public int ActionWithLimitCount
		{
			get
			{
				int actionWithLimitCount = 0;

				foreach (TechnicianReportDetail reportDetail in this)
				{
					if (reportDetail.ServiceLevelLimit != null)
					{
						actionWithLimitCount++;
					}
				}

				return actionWithLimitCount;
			}
		}

		public int TimelyActionCount
		{
			get
			{
				int timelyActionCount = 0;

				foreach (TechnicianReportDetail reportDetail in this)
				{
					// With a null limit the lifted comparison is already false, so the null check
					// only repeats that. A Length equal to the limit counts as timely.
					if (reportDetail.ServiceLevelLimit >= reportDetail.Length && reportDetail.ServiceLevelLimit != null)
					{
						timelyActionCount++;
					}
				}

				return timelyActionCount;
			}
		}

		public int LateActionCount
		{
			get
			{
				int lateActionCount = 0;

				foreach (TechnicianReportDetail reportDetail in this)
				{
					if (reportDetail.ServiceLevelLimit != null)
					{
						// The strict comparison means ties fall to TimelyActionCount, not here.
						if (reportDetail.ServiceLevelLimit < reportDetail.Length && reportDetail.ServiceLevelLimit != null)
						{
							lateActionCount++;
						}
					}
				}

				return lateActionCount;
			}
		}

		/// <summary>
		/// Averages LengthInPercent over details that have a limit. Unlimited details add 0 to the
		/// sum and are left out of the divisor, so 50 and 150 plus one unlimited detail give
		/// (50+150+0)/2 = 100.
		/// </summary>
		public double AverageLength
		{
			get
			{
				double summaryLengthInPercent = 0.0;

				if (ActionWithLimitCount == 0) return summaryLengthInPercent;

				foreach (TechnicianReportDetail reportDetail in this)
				{
					summaryLengthInPercent += reportDetail.LengthInPercent;
				}

				return summaryLengthInPercent / ActionWithLimitCount;
			}
		}

		/// <summary>
		/// Percentage of limited details that were timely: 3 timely of 4 gives 75.
		/// </summary>
		public double Fruitfulness
		{
			get
			{
				if (ActionWithLimitCount == 0) return 0.0;

				return ((double)TimelyActionCount / (double)ActionWithLimitCount) * 100.0;
			}
		}

		#endregion

		#region Protected Methods

		protected override TechnicianReportDetail GetNewPersistentObject(Core.Data.DaoRow row)
		{
			return new TechnicianReportDetail(Application, idTechnician, technicianName, technicianPersonalNumber, row);
		}

		protected override Core.Data.MapTable GetTable()
		{
			return HelpDesk.Data.RequestAgreementTable.Instance;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Loads only finished requests of this technician. A date range is added when at least one
		/// bound is given, and the null bound is left to CoreConstants.DateTimeFrom or DateTimeTo.
		/// </summary>
		public void Fill(DateTime? dateFrom, DateTime? dateTo)
		{
			DataFilterGroup filter = new DataFilterGroup(LogicalOperator.OperatorAND);
			filter.Add(THdRequest.Instance.CreateNullCondition("request_end_time", OperatorForNullValue.IsNot));
			filter.Add(THdRequest.Instance.CreateByIdTechnician(idTechnician));

			// With both bounds null no time condition is added, so every finished request of this
			// technician loads.
			if (dateFrom != null || dateTo != null)
			{
				filter.Add(THdRequest.Instance.CreateBetweenRequestTime(LanmeRel.Core.CoreConstants.DateTimeFrom(dateFrom), LanmeRel.Core.CoreConstants.DateTimeTo(dateTo)));
			}

			// Hands the combined filter to the inherited Fill overload.
			Fill(filter);
		}

		#endregion
	}
}
