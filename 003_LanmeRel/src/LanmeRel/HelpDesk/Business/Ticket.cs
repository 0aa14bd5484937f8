/*
 * Gives a read-only view of the technician on a request, built from one row loaded by the base
 * object. The technician id comes from a request column, and the name, personal number and
 * locality come from employee and locality columns of that same row. UniqueText joins the three
 * technician values through Work.GetUniqueText.
 */
using System;
using LanmeRel.Core.Business;
using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.Core.Data;

namespace LanmeRel.HelpDesk.Business
{
	#region Ticket
	/// <summary>
	/// Tecnico que resolveu o chamado
	/// </summary>
	public class Ticket : BusinessObject {
		/// <summary>
		/// The constructor is internal, so tickets are only made inside this assembly from a row
		/// that is already loaded.
		/// </summary>
		internal Ticket(Core.Business.Application application, DatabaseRow row) : base(application, row) {}       

        public override String UniqueText
        {
            get
            {
               	// The text depends only on the technician's values, not on the request itself.
               	return Work.GetUniqueText(TechnicianName, TechnicianPersonalNumber, TechnicianLocalityName);
            }
        }

        public int IdTechnician
        {
            get
            {
                return GetInt("id_technician", "hd_request");
            }
        }

        public String TechnicianName
        {
            get
            {
                return GetString("name", "hd_employee");
            }
        }

        public String TechnicianLocalityName
        {
            get
            {
                // This reads the locality's code column, not a name column.
                return GetString("code", "hd_locality");
            }
        }

        public int TechnicianPersonalNumber
        {
            get
            {
                return GetInt("personal_number", "hd_employee");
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
            return LanmeRel.HelpDesk.Data.TicketPauseTable.Instance;
        }

        public override IErrors Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
	#endregion
}
