using System;
using N0.N3.N6;
using N0.N3;
using T7 = LanmeRel.Core.DataType;
using T70 = N0.N3.N6.TableColumn;
using T94 = N0.N3.N6.RelationalCondition;
using T96 = N0.N3.N6.LikeCondition;

namespace N0.N1.N13
{
    /// <summary>
    /// Each installation belongs to a customer and a pin, and refers to a technology and a piece of
    /// equipment by id. A free-text equipment string and location fields are also kept.
    /// </summary>
    public sealed class InstallationTable : T62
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
            Columns.Add(new T70(ColumnId, T7.Int, true, true));
            Columns.Add(new T70(ColumnIdCustomer, T7.Int));
            // The pin is a plain integer column with no relation set up here, so it does not join
            // to any other table.
            Columns.Add(new T70(ColumnPin, T7.Int));            
            Columns.Add(new T70(ColumnIdTechnology, T7.Int));
            Columns.Add(new T70(ColumnIdEquipment, T7.Int));            
            Columns.Add(new T70(ColumnName, T7.String));
            Columns.Add(new T70(ColumnCode, T7.String));
            Columns.Add(new T70(ColumnInfo, T7.String));
            Columns.Add(new T70(ColumnEquipmentString, T7.String));            
            Columns.Add(new T70(ColumnTown, T7.String));
            Columns.Add(new T70(ColumnAddress, T7.String));
        }

        private static InstallationTable instance = new InstallationTable();
        public static InstallationTable Instance { get { return instance; } }

        /// <summary>
        /// The integer filters use one filter type and the string filters another; pass a value of
        /// the type the column declares.
        /// </summary>
        public T94 WithPin(int pin) { return new T94(pin, Columns[ColumnPin]); }
        public T94 WithIdCustomer(int idCustomer) { return new T94(idCustomer, Columns[ColumnIdCustomer]); }
        public T96 WithName(string name) { return new T96(name, Columns[ColumnName]); }
        public T96 WithCode(string code) { return new T96(code, Columns[ColumnCode]); }
        /// <summary>
        /// Filters on the free-text equipment string, which is separate from the equipment id.
        /// </summary>
        public T96 WithEquipmentString(string equipmentString) { return new T96(equipmentString, Columns[ColumnEquipmentString]); }        
        public T94 WithIdTechnology(int idTechnology) { return new T94(idTechnology, Columns[ColumnIdTechnology]); }
        public T94 WithIdEquipment(int idEquipment) { return new T94(idEquipment, Columns[ColumnIdEquipment]); }
        public T96 WithTown(string town) { return new T96(town, Columns[ColumnTown]); }
        public T96 WithAddress(string address) { return new T96(address, Columns[ColumnAddress]); }
    }
}
