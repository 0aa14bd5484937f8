/*
 * Per-technician summary rows read through RequestResultTable, with totals across all technicians.
 * Fill stores the date range that each new TechnicianReport receives, so each row's lazily loaded
 * details use the same range. Counts are plain sums over the rows, and summing the limit-based
 * counts loads every technician's details, one query each. AverageLength averages only nonzero
 * technician averages, while Fruitfulness is recomputed from the summed counts.
 */
using System;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{
	public class TechnicianReports : Core.Business.PersistentObjects<TechnicianReport>
	{
		#region Fields

		System.Nullable<DateTime> dateFrom;
		System.Nullable<DateTime> dateTo;

		#endregion

		#region Constructors

		public TechnicianReports(Core.Business.BusinessApplication application)
			: base(application)
		{
			IsDictionary = false;
		}

		#endregion

		#region Public Properties

		public int ActionCount
		{
			get
			{
				int actionCount = 0;

				foreach (TechnicianReport technicianReport in this)
				{
					actionCount += technicianReport.ActionCount;
				}

				return actionCount;
			}
		}

		public int ActionWithoutLimitCount
		{
			get
			{
				int actionWithoutLimitCount = 0;

				foreach (TechnicianReport technicianReport in this)
				{
					actionWithoutLimitCount += technicianReport.ActionWithoutLimitCount;
				}

				return actionWithoutLimitCount;
			}
		}

		public int ActionWithLimitCount
		{
			get
			{
				int actionWithLimitCount = 0;

				foreach (TechnicianReport technicianReport in this)
				{
					actionWithLimitCount += technicianReport.ActionWithLimitCount;
				}

				return actionWithLimitCount;
			}
		}

		public int TimelyActionCount
		{
			get
			{
				int timelyActionCount = 0;

				foreach (TechnicianReport technicianReport in this)
				{
					timelyActionCount += technicianReport.TimelyActionCount;
				}

				return timelyActionCount;
			}
		}

		public int LateActionCount
		{
			get
			{
				int lateActionCount = 0;

				foreach (TechnicianReport technicianReport in this)
				{
					lateActionCount += technicianReport.LateActionCount;
				}

				return lateActionCount;
			}
		}

		/// <summary>
		/// Technicians whose average is exactly 0, such as those with no limited actions, are left
		/// out of the divisor. Averages of 80, 120 and 0 give 200/2 = 100, so the result is not
		/// weighted by action count.
		/// </summary>
		public double AverageLength
		{
			get
			{
				double summaryLengthInPercent = 0.0;
				int countReport = 0;

				foreach (TechnicianReport technicianReport in this)
				{
					if (technicianReport.AverageLength != 0.0)
					{
						summaryLengthInPercent += technicianReport.AverageLength;
						countReport++;
					}
				}

				if (countReport == 0) return 0.0;

				return summaryLengthInPercent / countReport;
			}
		}

		/// <summary>
		/// Every action carries equal weight here rather than every technician: 6 timely of 8
		/// limited across all rows gives 75.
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

		protected override TechnicianReport GetNewPersistentObject(Core.Data.DaoRow row)
		{
			return new TechnicianReport(Application, dateFrom, dateTo, row);
		}

		protected override Core.Data.MapTable GetTable()
		{
			return RequestResultTable.Instance;
		}

		#endregion

		#region Public Methods

		public void Fill(DateTime? dateFrom, DateTime? dateTo)
		{
			// These are stored before loading because GetNewPersistentObject passes them to each
			// row created during the load.
			this.dateFrom = dateFrom;
			this.dateTo = dateTo;

			DataFilterGroup filter = new DataFilterGroup(LogicalOperator.OperatorAND);
			// Only finished requests that have a technician assigned are included; each row's
			// details later narrow this to one technician with the same range.
			filter.Add(THdRequest.Instance.CreateNullCondition("request_end_time", OperatorForNullValue.IsNot));
			filter.Add(THdRequest.Instance.CreateNullCondition("id_technician", OperatorForNullValue.IsNot));

			if (dateFrom != null || dateTo != null)
			{
				filter.Add(THdRequest.Instance.CreateBetweenRequestTime(LanmeRel.Core.CoreConstants.DateTimeFrom(dateFrom), LanmeRel.Core.CoreConstants.DateTimeTo(dateTo)));
			}

			Fill(filter);
		}

		#endregion
	}
}
