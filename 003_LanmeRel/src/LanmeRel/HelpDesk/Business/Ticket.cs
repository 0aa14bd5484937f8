using BusinessTable = N0.N3.N5.T15;
using BusinessObject = N0.N3.N5.T19;
using Application = N0.N3.N5.T32;
using HelpDeskApplication = N0.N1.N12.T237;
using DatabaseRow = N0.N3.N6.T66;
using IDatabaseTable = N0.N3.N6.T62;
using IErrors = N0.N3.N5.T39;
using Errors = N0.N3.N5.T47;
using Textuality = N0.N3.N5.T41;
using CannotBeEmpty = N0.N3.N5.T46;
using TechnologyEquipments = N0.N1.N12.T262;
using User = N0.N3.N5.T28;
using System;
using LanmeRel.Core.Business;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Data;

namespace N0.N1.N12
{
	#region Ticket
	/// <summary>
	/// Tecnico que resolveu o chamado
	/// </summary>
	public class Ticket : BusinessObject {
		internal Ticket(Application application, DatabaseRow row) : base(application, row) {}       

        public override String UniqueText
        {
            get
            {
               	return T200.FormatUniqueText(TechnicianName, TechnicianPersonalNumber, TechnicianLocalityName);
            }
        }

        public int IdTechnician
        {
            get
            {
                return M39("id_technician", "hd_request");
            }
        }

        public String TechnicianName
        {
            get
            {
                return M49("name", "hd_employee");
            }
        }

        public String TechnicianLocalityName
        {
            get
            {
                return M49("code", "hd_locality");
            }
        }

        public int TechnicianPersonalNumber
        {
            get
            {
                return M39("personal_number", "hd_employee");
            }
        }

		/// <summary>
		/// Save and Delete do nothing, so a Ticket is only read through this class and never
		/// written back.
		/// </summary>
		public override void Save() {}
		public override void Delete() {}

        protected override IDatabaseTable GetTable()
        {
            return LanmeRel.HelpDesk.Data.RequestResultTable.Instance;
        }

        public override IErrors Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
	#endregion
}
