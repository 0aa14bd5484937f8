/*
 * Maps hd_user_customer as one shared MapTable of six columns. Each row links a login_name and
 * password to a customer id and a pin, with a Boolean disabled flag. The class offers one text
 * filter, on login_name.
 */
using System;

using LanmeRel.Core;
using LanmeRel.Core.Data;
using AbstractTable = LanmeRel.Core.Data.MapTable;
using DbCoreColumn = LanmeRel.Core.Data.TableColumn;
using DbCoreLikeCondition = LanmeRel.Core.Data.LikeCondition;
using LikeOperator = LanmeRel.Core.Data.TextRelationalOperator;

namespace LanmeRel.HelpDesk.Data
{
	public sealed class THdUserCustomer : AbstractTable
	{
		public const string Table = "hd_user_customer";
		
		public const string ColumnId = "id";
		public const string ColumnIdCustomer = "id_customer";
		public const string ColumnPin = "pin";
		public const string ColumnLoginName = "login_name";
		public const string ColumnPassword = "password";
		
		public const string ColumnDisabled = "disabled";
			
		private THdUserCustomer() : base(Table)
		{
			Columns.Add(new DbCoreColumn(ColumnId, DataType.Int, true, true));
			Columns.Add(new DbCoreColumn(ColumnIdCustomer, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnPin, DataType.Int));
			Columns.Add(new DbCoreColumn(ColumnLoginName, DataType.String));
			Columns.Add(new DbCoreColumn(ColumnPassword, DataType.String));
			
			Columns.Add(new DbCoreColumn(ColumnDisabled, DataType.Boolean));
		}

		private static THdUserCustomer instance = new THdUserCustomer();
		public static THdUserCustomer Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Unlike the Like filters in THdCustomer and THdSentMessage, this one passes the caller's
		/// TextRelationalOperator to LikeCondition. The caller therefore picks how the login text
		/// is compared.
		/// </summary>
		public DbCoreLikeCondition CreateLikeLoginName(string loginName, LikeOperator relationalOperator)
		{
			return new DbCoreLikeCondition(loginName, Columns[ColumnLoginName], relationalOperator);
		}
	}
}
