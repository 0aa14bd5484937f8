/*
 * Describes the configuration_administrator table as one shared instance whose columns are an
 * auto-increment integer key, a GUID item type and a string item value.
 */
using LanmeRel.Core.Data;
using TableInfoBase = LanmeRel.Core.Data.MapTable;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public sealed class ItemConfigurationAdministratorTableInfoBase : TableInfoBase
	{
		#region Parameters

		public const string Table = "configuration_administrator";

		public const string ColumnId = "id";
		public const string ColumnItemType = "item_type";
		public const string ColumnItemValue = "item_value";

		#endregion

		#region Constructor

		private ItemConfigurationAdministratorTableInfoBase()
			: base(Table)
		{
			// The two true flags make id the primary key and auto-increment, so inserts leave it
			// out and updates and deletes find rows by it.
			Columns.Add(new TableColumn(ColumnId, TypeCodes.DataTypeInteger, true, true));
			Columns.Add(new TableColumn(ColumnItemType, TypeCodes.DataTypeGuid));
			Columns.Add(new TableColumn(ColumnItemValue, TypeCodes.DataTypeString));
		}

		#endregion

		#region Instance

		/// <summary>
		/// Created once by the static initializer, so every caller shares the same column objects.
		/// </summary>
		private static ItemConfigurationAdministratorTableInfoBase instance = new ItemConfigurationAdministratorTableInfoBase();
		public static ItemConfigurationAdministratorTableInfoBase Instance
		{
			get { return instance; }
		}

		#endregion
	}
}
