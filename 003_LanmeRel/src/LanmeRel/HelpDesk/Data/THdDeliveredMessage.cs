/*
 * Maps hd_delivered_message as one shared MapTable of nine columns and builds filters for looking
 * up messages. The message type filter passes a caller-chosen RelationalOperator through. The
 * processed filter uses the two-argument RelationalCondition. The delivery-time filter reduces its
 * DateTime to year, month and day before building a FilterByDate, so the time of day never reaches
 * the condition. The sender and subject filters wrap the caller's text in LikeConditions.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreCondition = LanmeRel.Core.Data.RelationalCondition;
using DbCoreLikeCondition = LanmeRel.Core.Data.LikeCondition;
using DbCoreDateCondition = LanmeRel.Core.Data.FilterByDate;

namespace LanmeRel.HelpDesk.Data
{
	/// <summary>
	/// Držitel pøijaté zprávy, nejsou zadané požadavky.
	/// </summary>
	public sealed class THdDeliveredMessage : AbstractTable
	{
		public const string Table = "hd_delivered_message";

		public const string ColumnId = "id";
		public const string ColumnIdMessageType = "id_message_type";
		public const string ColumnDeliveredTime = "delivered_time";
		public const string ColumnSender = "sender";
		public const string ColumnSubject = "subject";
		public const string ColumnProcessed = "processed";

		/// <summary>
		/// id_customer, pin and body are registered after the first six columns, so they come last
		/// in Columns.
		/// </summary>
		public const string ColumnIdCustomer = "id_customer";
		public const string ColumnPin = "pin";
		public const string ColumnBody = "body";

		private THdDeliveredMessage() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnIdMessageType, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnDeliveredTime, DataType.DateTime));
			Columns.Add(new DbCoreColumn(ColumnSender, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnSubject, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnProcessed, DataType.Boolean));

			Columns.Add(new DbCoreColumn(ColumnIdCustomer, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnPin, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnBody, DataType.String));
		}

		private static THdDeliveredMessage instance = new THdDeliveredMessage();
		public static THdDeliveredMessage Instance
		{
			get
			{
				return instance;
			}
		}


		/// <summary>
		/// The operator comes from the caller, so this filter can express any comparison
		/// RelationalOperator offers against the integer id_message_type, not just one fixed kind.
		/// </summary>
		public DbCoreCondition CreateByIdMessageType(int idMessageType, RelationalOperator relationalOperator)
		{
			return new DbCoreCondition(idMessageType, Columns[ColumnIdMessageType], relationalOperator);
		}

		/// <summary>
		/// Only Year, Month and Day are passed on. A value at 23:59 and one at 00:00 on the same
		/// day therefore build the same FilterByDate on delivered_time.
		/// </summary>
		public DbCoreDateCondition CreateBetweenDeliveredTime(DateTime deliveredTime)
		{
			return new DbCoreDateCondition(deliveredTime.Year, deliveredTime.Month, deliveredTime.Day, Columns[ColumnDeliveredTime]);
		}


		/// <summary>
		/// Sender and subject text go into LikeCondition unchanged; no wildcards are added here.
		/// </summary>
		public DbCoreLikeCondition CreateLikeSender(string sender)
		{
			return new DbCoreLikeCondition(sender, Columns[ColumnSender]);
		}

		public DbCoreLikeCondition CreateLikeSubject(string subject)
		{
			return new DbCoreLikeCondition(subject, Columns[ColumnSubject]);
		}


		/// <summary>
		/// The bool goes to a RelationalCondition constructor together with the Boolean processed
		/// column, with no operator given.
		/// </summary>
		public DbCoreCondition CreateByProcessed(bool processed)
		{
			return new DbCoreCondition(processed, Columns[ColumnProcessed]);
		}
	}
}
