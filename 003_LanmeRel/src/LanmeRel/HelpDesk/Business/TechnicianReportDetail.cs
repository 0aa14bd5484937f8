/*
 * One finished request of a technician, read through RequestAgreementTable, with timing figures
 * derived in hours. Length runs from request time to action end. ServiceLevelLimit takes the first
 * available of put-off time, level estimated time, or the stored service_level_limit.
 * LengthInPercent and Difference compare the two and give 0 when there is no limit. The technician
 * name and number come from the owning collection, not the row; Save and Delete do nothing.
 */
using System;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{
	public class TechnicianReportDetail : Core.Business.PersistentObject
	{
		#region Fields

		private int idTechnician;
		private string technicianName;
		private int technicianPersonalNumber;

		#endregion

		#region Constructors

		internal TechnicianReportDetail(Core.Business.BusinessApplication application, int idTechnician, string technicianName, int technicianPersonalNumber,
			Core.Data.DaoRow row)
			: base(application, row)
		{
			this.idTechnician = idTechnician;
			this.technicianName = technicianName;
			this.technicianPersonalNumber = technicianPersonalNumber;
		}

		#endregion

		#region Public Properties

		public override string UniqueText
		{
			get { return ""; }
		}

		public int? IdProject
		{
			get { return GetNullableInt("id_project"); }
		}

		public string AgreementName
		{
			get { return GetString("name", "hd_agreement"); }
		}

		public string TechnicianName
		{
			get { return technicianName; }
		}

		public int TechnicianPersonalNumber
		{
			get { return technicianPersonalNumber; }
		}

		public DateTime RequestTime
		{
			// Value throws InvalidOperationException when request_time is null; ActionEndTime
			// behaves the same way for its column.
			get { return GetNullableDateTime("request_time").Value; }
		}

		public DateTime ActionEndTime
		{
			get { return GetNullableDateTime("action_end_time").Value; }
		}

		public DateTime? LevelEstimatedTime
		{
			get { return GetNullableDateTime("level_estimated_time"); }
		}

		public DateTime? PutOffTime
		{
			get { return GetNullableDateTime("put_off_time"); }
		}

		/// <summary>
		/// For example, a request at 08:00 with put_off_time 14:00 gives 6. A put-off time wins
		/// even when a level estimated time exists. The stored column is read only when both times
		/// are null.
		/// </summary>
		public double? ServiceLevelLimit
		{
			get
			{
				double? serviceLevelLimit = null;

				if (PutOffTime != null)
				{
					serviceLevelLimit = (PutOffTime.Value - RequestTime).TotalHours;
				}
				else if (LevelEstimatedTime != null)
				{
					serviceLevelLimit = (LevelEstimatedTime.Value - RequestTime).TotalHours;
				}

				if (serviceLevelLimit == null)
				{
					double? levelEstimatedTime = GetNullableDouble("service_level_limit");
					serviceLevelLimit = levelEstimatedTime != null ? (double?)levelEstimatedTime : null;
				}

				return serviceLevelLimit;
			}
		}

		public double Length
		{
			get { return (ActionEndTime - RequestTime).TotalHours; }
		}

		/// <summary>
		/// For example, a Length of 3 against a limit of 6 gives 50. A limit of 0 yields Infinity,
		/// or NaN when Length is also 0, as double division does.
		/// </summary>
		public double LengthInPercent
		{
			get
			{
				double lengthInPercent = 0.0;

				if (ServiceLevelLimit != null)
				{
					lengthInPercent = Length / ServiceLevelLimit.Value * 100.0;
				}

				return lengthInPercent;
			}
		}

		/// <summary>
		/// A positive value means the request ran over its limit: a Length of 8 against a limit of
		/// 6 gives 2, and a negative value means it finished early.
		/// </summary>
		public double Difference
		{
			get
			{
				if (ServiceLevelLimit == null)
				{
					return 0;
				}
				else
				{
					return Length - ServiceLevelLimit.Value;
				}
			}
		}

		#endregion

		#region Public Methods

		public override void Save()
		{
		}

		public override void Delete()
		{
		}

		#endregion

		#region Protected Methods

		protected override Core.Data.MapTable GetTable()
		{
			return HelpDesk.Data.RequestAgreementTable.Instance;
		}

		#endregion

		public override Core.Business.IValidation Validate()
		{
			return new Core.Business.ValidationMessage("");
		}
	}
}
