/*
 * Read-only report line for one row of the request-agreement table, carrying the agreement's pin
 * and name from its caller. It turns the row's times into hours and compares the actual length
 * with a service level limit, while Save and Delete do nothing.
 */
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using DActions = LanmeRel.HelpDesk.Data.RequestAgreementTable;
namespace LanmeRel.HelpDesk.Business {
	using System;
	using System.Resources;

	using LanmeRel.Core.Data;
	using LanmeRel.HelpDesk.Resources;
	using LanmeRel.Core.Resources;

	public class AgreementReportDetail : PersistentObject {

		private int agreementPin;
		private string agreementName;

		internal AgreementReportDetail(BusinessApplication application, int agreementPin, 
		             string agreementName, DaoRow row)
		: base(application, row) {
			this.agreementPin = agreementPin;
			this.agreementName = agreementName;
		}
		#region implementation interface
		public override string UniqueText {
			get {
				return "";
			}
		}
		#endregion
		
		public int? IdProject {
			get {
				return GetNullableInt("id_project");
			}
		}

		public string AgreementName {
			get {
				return agreementName;
			}
		}
		
		public int AgreementPin {
			get {
				return agreementPin;
			}
		}
		
		/// <summary>
		/// Assumes request_time is set; a null value makes Value throw.
		/// </summary>
		public DateTime RequestTime {
			get {
				return GetNullableDateTime("request_time").Value;
			}
		}
		
		public DateTime ActionEndTime {
			get {
				return GetNullableDateTime("action_end_time").Value;
			}
		}
		
		public DateTime? LevelEstimatedTime {
			get {
				return GetNullableDateTime("level_estimated_time");
			}
		}
		
		public DateTime? PutOffTime {
			get {
				return GetNullableDateTime("put_off_time");
			}
		}

		/// <summary>
		/// Put-off time wins over the level estimate, and the stored limit is used only when
		/// neither gives a value; e.g. request at 08:00 and put-off at 12:30 give 4.5 hours.
		/// </summary>
		public double? ServiceLevelLimit {
			get {
				double? limit = null;
				if (PutOffTime != null) {
					limit = (PutOffTime.Value - RequestTime).TotalHours;
				} else {
					if (LevelEstimatedTime != null) {
						limit = (LevelEstimatedTime.Value - RequestTime).TotalHours;
					}
				}
				if (limit == null) {
				  limit = GetNullableDouble("service_level_limit");	
				}
				return limit;
			}
		}

		public double Length {
			get {
				return (ActionEndTime - RequestTime).TotalHours;
			}
		}
		
		/// <summary>
		/// With a limit of 4.5 and a length of 3 hours this gives about 66.7; with no limit it
		/// stays 0.
		/// </summary>
		public double LengthInPercent {
			get {
				double lenP = 0;
				if (ServiceLevelLimit != null) {
					lenP = Length / ServiceLevelLimit.Value * 100;
				}
				return lenP;
			}
		}
		#region abstract implementation
		public override void Save() {
		}

		public override void Delete() {
		}

		protected override MapTable GetTable() { 
			return DActions.Instance; 
		}
		#endregion

		public override IValidation Validate() {
			return new ValidationMessage("");
		}
	}
}
