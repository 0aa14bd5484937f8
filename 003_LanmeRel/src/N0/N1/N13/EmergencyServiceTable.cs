using System;
using N0.N3.N6;
using N0.N3;
using T7 = LanmeRel.Core.DataType;
using T70 = N0.N3.N6.TableColumn;

namespace N0.N1.N13
{
    /// <summary>
    /// Represents the EmergencyServiceTable DataTable class.
    /// </summary>
    public sealed class EmergencyServiceTable : T62
    {
        /// <summary>
        /// Each row is a period, from one date to the other, for an agreement group and a
        /// technician, with a contact phone.
        /// </summary>
        public const string Table = "hd_emergency_service";

        public const string ColumnId = "id";
        public const string ColumnIdAgreementGroup = "id_agreement_group";
        public const string ColumnIdTechnician = "id_technician";
        public const string ColumnEmergencyFrom = "emergency_from";
        public const string ColumnEmergencyTo = "emergency_to";
        public const string ColumnPhone = "phone";

        private EmergencyServiceTable() : base(Table)
        {
            // The id is flagged as key and is the only column given the extra second flag; the
            // other columns use the plain form.
            Columns.Add(new T70(ColumnId, T7.Int, true, true));
            Columns.Add(new T70(ColumnIdAgreementGroup, T7.Int));
            Columns.Add(new T70(ColumnIdTechnician, T7.Int));
            Columns.Add(new T70(ColumnEmergencyFrom, T7.Date));
            Columns.Add(new T70(ColumnEmergencyTo, T7.Date));
            Columns.Add(new T70(ColumnPhone, T7.String));
        }

        private static EmergencyServiceTable instance = new EmergencyServiceTable();
        public static EmergencyServiceTable Instance { get { return instance; } }
    }
}
