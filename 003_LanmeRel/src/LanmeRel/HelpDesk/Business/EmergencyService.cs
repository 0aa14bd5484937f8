/*
 * Holds an emergency-service record that ties an agreement group and a technician to a from/to
 * date window and a phone number, persisted through EmergencyServiceTable. A new record gets its
 * window from CoreConstants.DateTimeFrom and DateTimeTo applied to the current time, while a
 * record built from a row keeps the stored values. Reference properties resolve stored ids against
 * collections on the HelpDeskApplication. Validate gathers the phone, agreement group, technician
 * and date-range checks into one collection.
 */
using BusinessException = LanmeRel.Core.Business.IValidation;
using BusinessExceptions = LanmeRel.Core.Business.ValidationCollection;
using StringException = LanmeRel.Core.Business.StringLengthValidation;
using DateNotNullException = LanmeRel.Core.Business.DateRequiredValidation;
using NotNullException = LanmeRel.Core.Business.RequiredValidation;
using DateRangeException = LanmeRel.Framework.Business.DateRangeValidation;
using ClassInfo = LanmeRel.Core.Business.BusinessType;
using BusinessItem = LanmeRel.Core.Business.PersistentObject;
using Row = LanmeRel.Core.Data.DaoRow;
using Table = LanmeRel.Core.Data.MapTable;
using System;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Resources;
using SR = LanmeRel.HelpDesk.Resources.Texts;

namespace LanmeRel.HelpDesk.Business
{
	using Application = LanmeRel.Core.Business.BusinessApplication;
	[ClassInfo("EmergencyService", "43a9195a-5aec-4f58-b721-4804f92ddeb8")]
	public class EmergencyService : BusinessItem
	{
		/// <summary>
		/// Length limit that ValidatePhone passes to the string-length check on Phone.
		/// </summary>
		public const int MaxLengthPhone = 16;

		/// <summary>
		/// Constructor for a new record; it seeds both window ends from the same current-time
		/// reading source, so a fresh record passes the range check without the caller setting
		/// dates.
		/// </summary>
		public EmergencyService(Application application)
			: base(application)
		{
			EmergencyFrom = LanmeRel.Core.CoreConstants.DateTimeFrom( DateTime.Now ).Value;
			EmergencyTo = LanmeRel.Core.CoreConstants.DateTimeTo( DateTime.Now ).Value;
		}

		/// <summary>
		/// Wraps an existing row and applies no defaults, so the dates are whatever the row holds.
		/// </summary>
		internal EmergencyService(Application application, Row row)
			: base(application, row)
		{
		}

		public override string UniqueText
		{
			get { return ""; }
		}

		public AgreementGroup AgreementGroup
		{
			get
			{
				// The cast needs the owning application to be a HelpDeskApplication; any other
				// BusinessApplication makes the getter throw InvalidCastException.
				return GetReference("id_agreement_group", ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).AgreementGroups);
			}

			set
			{
				SetReference("id_agreement_group", value);
			}
		}

		public Employee Technician
		{
			get
			{
				return GetReference("id_technician", ((LanmeRel.HelpDesk.Business.HelpDeskApplication)Application).Employees);
			}

			set
			{
				SetReference("id_technician", value);
			}
		}

		public DateTime EmergencyFrom
		{
			get { return GetDateTime("emergency_from"); }
			set { SetValue("emergency_from", value); }
		}

		public DateTime EmergencyTo
		{
			get { return GetDateTime("emergency_to"); }
			set { SetValue("emergency_to", value); }
		}

		public string Phone
		{
			get { return GetString("phone"); }
			set { SetValue("phone", value); }
		}

		protected override Table GetTable()
		{
			return LanmeRel.HelpDesk.Data.EmergencyServiceTable.Instance;
		}

		/// <summary>
		/// Every check runs and is added in turn (phone, agreement group, technician, date range);
		/// none stops the others, so all failures are reported together.
		/// </summary>
		public override BusinessException Validate()
		{
			BusinessExceptions exceptions = new BusinessExceptions();

			exceptions.Add(ValidatePhone(Phone));
			exceptions.Add(ValidateAgreementGroup(AgreementGroup));
			exceptions.Add(ValidateTechnician(Technician));
			// The DateTime values convert implicitly to DateTime? here, so the range check never
			// receives null from this call.
			exceptions.Add(ValidateEmergency(EmergencyFrom, EmergencyTo));

			return exceptions;
		}

		public BusinessException ValidatePhone(string phone)
		{
			return new StringException(phone, SR.Phone, MaxLengthPhone);
		}

		public BusinessException ValidateAgreementGroup(AgreementGroup agreementGroup)
		{
			return new NotNullException(agreementGroup, SR.AgreementGroup);
		}

		public BusinessException ValidateTechnician(Employee technician)
		{
			return new NotNullException(technician, SR.Technician);
		}

		public BusinessException ValidateEmergencyFrom(DateTime? emergencyFrom)
		{
			return new DateNotNullException(emergencyFrom, SR.EmergencyFrom);
		}

		public BusinessException ValidateEmergencyTo(DateTime? emergencyTo)
		{
			return new DateNotNullException(emergencyTo, SR.EmergencyTo);
		}

		public BusinessException ValidateEmergency(DateTime? emergencyFrom, DateTime? emergencyTo)
		{
			return new DateRangeException(emergencyFrom, SR.EmergencyFrom, emergencyTo, SR.EmergencyTo);
		}
	}
}
