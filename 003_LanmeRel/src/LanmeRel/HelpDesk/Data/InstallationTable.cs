/*
 * Maps hd_installation as a singleton MapTable of eleven columns. It adds one factory method per
 * filterable column, each returning a query condition bound to that column. Integer columns get a
 * RelationalCondition that takes an int, and text columns get a LikeCondition that takes a string.
 */
using System;
using LanmeRel.Core.Data;
using LanmeRel.Core;

namespace LanmeRel.HelpDesk.Data
{
    public sealed class InstallationTable : MapTable
    {
        public const string Table = "hd_installation";

        public const string ColumnId = "id";
        public const string ColumnIdCustomer = "id_customer";
        public const string ColumnIdTechnology = "id_technology";
        public const string ColumnIdEquipment = "id_equipment";
        public const string ColumnPin = "pin";
        public const string ColumnName = "name";
        public const string ColumnCode = "code";
        public const string ColumnInfo= "info";
        public const string ColumnEquipmentString = "equipment_string";
        public const string ColumnTown = "town";
        public const string ColumnAddress = "address";

        private InstallationTable() : base(Table)
        {
            // Columns are added in an order that differs from the order the constants are
            // declared: pin is third, ahead of the technology and equipment ids.
            Columns.Add(new TableColumn(ColumnId, DataType.Int, true, true));
            Columns.Add(new TableColumn(ColumnIdCustomer, DataType.Int));
            Columns.Add(new TableColumn(ColumnPin, DataType.Int));            
            Columns.Add(new TableColumn(ColumnIdTechnology, DataType.Int));
            Columns.Add(new TableColumn(ColumnIdEquipment, DataType.Int));            
            Columns.Add(new TableColumn(ColumnName, DataType.String));
            Columns.Add(new TableColumn(ColumnCode, DataType.String));
            Columns.Add(new TableColumn(ColumnInfo, DataType.String));
            Columns.Add(new TableColumn(ColumnEquipmentString, DataType.String));            
            Columns.Add(new TableColumn(ColumnTown, DataType.String));
            Columns.Add(new TableColumn(ColumnAddress, DataType.String));
        }

        /// <summary>
        /// The static field initializer builds the single instance from the private constructor
        /// before Instance first returns it, so all callers share one column set.
        /// </summary>
        private static InstallationTable instance = new InstallationTable();
        public static InstallationTable Instance { get { return instance; } }

        /// <summary>
        /// Each With method looks up its column by constant name on every call, so each constant
        /// used here must name a column added in the constructor. The info column is the only one
        /// without such a method.
        /// </summary>
        public RelationalCondition WithPin(int pin) { return new RelationalCondition(pin, Columns[ColumnPin]); }
        public RelationalCondition WithIdCustomer(int idCustomer) { return new RelationalCondition(idCustomer, Columns[ColumnIdCustomer]); }
        /// <summary>
        /// Name, code, equipment string, town and address are filtered with LikeCondition. Pin and
        /// the three ids are filtered with RelationalCondition.
        /// </summary>
        public LikeCondition WithName(string name) { return new LikeCondition(name, Columns[ColumnName]); }
        public LikeCondition WithCode(string code) { return new LikeCondition(code, Columns[ColumnCode]); }
        public LikeCondition WithEquipmentString(string equipmentString) { return new LikeCondition(equipmentString, Columns[ColumnEquipmentString]); }        
        public RelationalCondition WithIdTechnology(int idTechnology) { return new RelationalCondition(idTechnology, Columns[ColumnIdTechnology]); }
        public RelationalCondition WithIdEquipment(int idEquipment) { return new RelationalCondition(idEquipment, Columns[ColumnIdEquipment]); }
        public LikeCondition WithTown(string town) { return new LikeCondition(town, Columns[ColumnTown]); }
        public LikeCondition WithAddress(string address) { return new LikeCondition(address, Columns[ColumnAddress]); }
    }
}
