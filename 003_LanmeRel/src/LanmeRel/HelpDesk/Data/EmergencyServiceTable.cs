/*
 * Maps hd_emergency_service as a singleton MapTable with six columns. Each column name is
 * published as a constant, so other code can look columns up without repeating the strings.
 */
using System;
using LanmeRel.Core.Data;
using LanmeRel.Core;

namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// Represents the EmergencyServiceTable DataTable class.
    /// </summary>
    public sealed class EmergencyServiceTable : MapTable
    {
        public const string Table = "hd_emergency_service";

        public const string ColumnId = "id";
        public const string ColumnIdAgreementGroup = "id_agreement_group";
        public const string ColumnIdTechnician = "id_technician";
        public const string ColumnEmergencyFrom = "emergency_from";
        public const string ColumnEmergencyTo = "emergency_to";
        public const string ColumnPhone = "phone";

        private EmergencyServiceTable() : base(Table)
        {
            // Only id is declared with the four-argument constructor and both flags set; every
            // other column gives just its name and type.
            Columns.Add(new TableColumn(ColumnId, DataType.Int, true, true));
            Columns.Add(new TableColumn(ColumnIdAgreementGroup, DataType.Int));
            Columns.Add(new TableColumn(ColumnIdTechnician, DataType.Int));
            // Both ends of the emergency period are Date columns. No relation is declared, so the
            // agreement-group id and the technician id stay plain integers and are not joined to
            // other tables.
            Columns.Add(new TableColumn(ColumnEmergencyFrom, DataType.Date));
            Columns.Add(new TableColumn(ColumnEmergencyTo, DataType.Date));
            Columns.Add(new TableColumn(ColumnPhone, DataType.String));
        }

        private static EmergencyServiceTable instance = new EmergencyServiceTable();
        public static EmergencyServiceTable Instance { get { return instance; } }
    }
}
