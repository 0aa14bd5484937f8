/*
 * One row of the per-technician summary read through RequestResultTable, with values taken from
 * columns qualified by hd_request, hd_employee and hd_locality. The row itself supplies the
 * technician and a request count. The service-level figures come from a TechnicianReportDetails
 * that is loaded on first use with the same date range the row was created with. Save and Delete
 * do nothing, so the report is read-only.
 */
using System;
using LanmeRel.Core;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.HelpDesk.Business;

namespace LanmeRel.HelpDesk.Business
{
	public class TechnicianReport : Core.Business.PersistentObject
	{
		#region Fields

		System.Nullable<DateTime> dateFrom;
		System.Nullable<DateTime> dateTo;
		TechnicianReportDetails technicianReportDetails;

		#endregion

		#region Constructors

		/// <summary>
		/// dateFrom and dateTo are kept only for the lazy details load; a null bound is passed on
		/// as is.
		/// </summary>
		internal TechnicianReport(Core.Business.BusinessApplication application, System.Nullable<DateTime> dateFrom, System.Nullable<DateTime> dateTo, Core.Data.DaoRow row)
			: base(application, row)
		{
			this.dateFrom = dateFrom;
			this.dateTo = dateTo;
		}

		#endregion

		#region Public Properties

		public override string UniqueText
		{
			get { return IdTechnician.ToString(); }
		}

		public int IdTechnician
		{
			get { return GetInt("id_technician", "hd_request"); }
		}

		public string TechnicianName
		{
			get { return GetString("name", "hd_employee"); }
		}

		public string TechnicianFullName
		{
			get { return Employee.FormatUniqueText(TechnicianName, TechnicianPersonalNumber, LocalityCode); }
		}

		public int TechnicianPersonalNumber
		{
			get { return GetInt("personal_number", "hd_employee"); }
		}

		public string LocalityCode
		{
			get { return GetString("code", "hd_locality"); }
		}

		public int ActionCount
		{
			// Read from the row's RequestCount column, not counted from the details.
			get { return GetInt("RequestCount"); }
		}

		public TechnicianReportDetails TechnicianReportDetails
		{
			get
			{
				// The first access runs a database query. Later accesses reuse the loaded list, so
				// the figures do not reflect data changed afterwards.
				if (technicianReportDetails == null)
				{
					technicianReportDetails = new TechnicianReportDetails(Application, IdTechnician, TechnicianName, TechnicianPersonalNumber);
					technicianReportDetails.Fill(dateFrom, dateTo);
				}

				return technicianReportDetails;
			}
		}

		/// <summary>
		/// Each of these getters recomputes its figure over the cached details on every call.
		/// </summary>
		public int ActionWithoutLimitCount
		{
			get { return TechnicianReportDetails.ActionWithoutLimitCount; }
		}

		public int ActionWithLimitCount
		{
			get { return TechnicianReportDetails.ActionWithLimitCount; }
		}

		public int TimelyActionCount
		{
			get { return TechnicianReportDetails.TimelyActionCount; }
		}

		public int LateActionCount
		{
			get { return TechnicianReportDetails.LateActionCount; }
		}

		public double AverageLength
		{
			get { return TechnicianReportDetails.AverageLength; }
		}

		public double Fruitfulness
		{
			get { return TechnicianReportDetails.Fruitfulness; }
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
			return RequestResultTable.Instance;
		}

		#endregion

		public override IValidation Validate()
		{
			// Validation is not supported and throws whenever it is called.
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
