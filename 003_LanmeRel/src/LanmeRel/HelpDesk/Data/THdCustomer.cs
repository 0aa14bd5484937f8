/*
 * Maps the hd_customer table as one shared MapTable and builds filter conditions against its
 * columns. The private constructor registers fourteen columns in a fixed order. Each Create method
 * looks a column up in Columns by its name constant and wraps it together with the caller's value.
 * The locality filter yields a RelationalCondition on the integer id_locality. The ic, name,
 * address1, address2 and town filters yield LikeConditions on string columns.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreCondition = LanmeRel.Core.Data.RelationalCondition;
using DbCoreLikeCondition = LanmeRel.Core.Data.LikeCondition;

namespace LanmeRel.HelpDesk.Data
{
	/// <summary>
	/// Seznam odberatelu.
	/// </summary>
	public sealed class THdCustomer : AbstractTable
	{
		public const string Table = "hd_customer";

		public const string ColumnId = "id";
		public const string ColumnIdLocality = "id_locality";
		public const string ColumnIc = "ic";
		public const string ColumnName = "name";
		public const string ColumnAddress1 = "address1";
		public const string ColumnAddress2 = "address2";
		public const string ColumnTown = "town";
		public const string ColumnContactPerson = "contact_person";
		public const string ColumnPhone = "phone";
		public const string ColumnFax = "fax";
		public const string ColumnRowNumber = "row_number";
		public const string ColumnJobCard = "job_card";
		public const string ColumnSendNotification = "send_notification";
		public const string ColumnEmail = "email";

		/// <summary>
		/// Each name constant must match a column added here, because the Create methods index
		/// Columns by those constants. The integer columns are id, id_locality and row_number.
		/// send_notification is the only Boolean column, and all the others are strings.
		/// </summary>
		private THdCustomer() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnIdLocality, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnIc, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnName, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnAddress1, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnAddress2, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnTown, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnContactPerson, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnPhone, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnFax, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnRowNumber, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnJobCard, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnSendNotification, DataType.Boolean));
			Columns.Add(new DbCoreColumn(ColumnEmail, DataType.String));
		}

		private static THdCustomer instance = new THdCustomer();
		public static THdCustomer Instance
		{
			get
			{
				return instance;
			}
		}


		/// <summary>
		/// The locality id is passed with no operator, so the two-argument RelationalCondition
		/// compares it with id_locality.
		/// </summary>
		public DbCoreCondition CreateByIdLocality(int idLocality)
		{
			return new DbCoreCondition(idLocality, Columns[ColumnIdLocality]);
		}

		/// <summary>
		/// The text goes into LikeCondition exactly as given; no pattern characters are added here.
		/// How the match is done is left to LikeCondition, and the same holds for the name, address
		/// and town filters below.
		/// </summary>
		public DbCoreLikeCondition CreateLikeIc(string ic)
		{
			return new DbCoreLikeCondition(ic, Columns[ColumnIc]);
		}

		public DbCoreLikeCondition CreateLikeName(string name)
		{
			return new DbCoreLikeCondition(name, Columns[ColumnName]);
		}

		public DbCoreLikeCondition CreateLikeAddress1(string address1)
		{
			return new DbCoreLikeCondition(address1, Columns[ColumnAddress1]);
		}

		public DbCoreLikeCondition CreateLikeAddress2(string address2)
		{
			return new DbCoreLikeCondition(address2, Columns[ColumnAddress2]);
		}

		public DbCoreLikeCondition CreateLikeTown(string town)
		{
			return new DbCoreLikeCondition(town, Columns[ColumnTown]);
		}
	}
}
