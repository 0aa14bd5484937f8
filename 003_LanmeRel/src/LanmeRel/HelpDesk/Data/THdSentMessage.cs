/*
 * Maps hd_sent_message as one shared MapTable of nine columns and builds filters for searching
 * sent mail. Rows point back to a delivered message through the integer id_delivered_message,
 * which CreateByIdDeliveredMessage pairs with the caller's id in a RelationalCondition. The
 * recipient, copy, blind copy and subject filters wrap the caller's text in LikeConditions.
 * CreateBetweenSentTime bounds sent_time with two nullable DateTime values. priority is stored as
 * a Byte and registered last.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreCondition = LanmeRel.Core.Data.RelationalCondition;
using DbCoreLikeCondition = LanmeRel.Core.Data.LikeCondition;
using DbCoreBetweenCondition = LanmeRel.Core.Data.FilterByInterval;

namespace LanmeRel.HelpDesk.Data
{
	/// <summary>
	/// Odeslane pozadavky exchange serveru.
	/// </summary>
	public sealed class THdSentMessage : AbstractTable
	{
		public const string Table = "hd_sent_message";

		public const string ColumnId = "id";
		public const string ColumnIdDeliveredMessage = "id_delivered_message";
		public const string ColumnRecipient = "recipient";
		public const string ColumnRecipientCc = "recipient_cc";
		public const string ColumnRecipientBcc = "recipient_bcc";
		public const string ColumnSubject = "subject";
		public const string ColumnBody = "body";
		public const string ColumnSentTime = "sent_time";

		public const string ColumnPriority = "priority";

		/// <summary>
		/// The Like filters below index recipient, recipient_cc, recipient_bcc and subject by their
		/// constants. body and priority are registered but have no filter here.
		/// </summary>
		private THdSentMessage() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnIdDeliveredMessage, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnRecipient, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnRecipientCc, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnRecipientBcc, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnSubject, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnBody, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnSentTime, DataType.DateTime));

			Columns.Add(new DbCoreColumn(ColumnPriority, DataType.Byte));
		}

		private static THdSentMessage instance = new THdSentMessage();
		public static THdSentMessage Instance
		{
			get
			{
				return instance;
			}
		}

		
		public DbCoreCondition CreateByIdDeliveredMessage(int idDeliveredMessage)
		{
			return new DbCoreCondition(idDeliveredMessage, Columns[ColumnIdDeliveredMessage]);
		}

		public DbCoreLikeCondition CreateLikeRecipient(string recipient)
		{
			return new DbCoreLikeCondition(recipient, Columns[ColumnRecipient]);
		}

		public DbCoreLikeCondition CreateLikeRecipientCc(string recipientCc)
		{
			return new DbCoreLikeCondition(recipientCc, Columns[ColumnRecipientCc]);
		}

		public DbCoreLikeCondition CreateLikeRecipientBcc(string recipientBcc)
		{
			return new DbCoreLikeCondition(recipientBcc, Columns[ColumnRecipientBcc]);
		}

		public DbCoreLikeCondition CreateLikeSubject(string subject)
		{
			return new DbCoreLikeCondition(subject, Columns[ColumnSubject]);
		}

		/// <summary>
		/// Both bounds are DateTime?, so a caller may pass null for either. FilterByInterval
		/// receives them as given, in From then To order, and decides how an open side is read.
		/// </summary>
		public DbCoreBetweenCondition CreateBetweenSentTime(DateTime? sentTimeFrom, DateTime? sentTimeTo)
		{
			return new DbCoreBetweenCondition(sentTimeFrom, sentTimeTo, Columns[ColumnSentTime]);
		}
	}
}
