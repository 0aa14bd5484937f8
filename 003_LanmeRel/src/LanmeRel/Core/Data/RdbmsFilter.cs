/*
 * Builds parameterised SQL WHERE conditions as a tree. Each leaf condition renders one
 * parenthesised comparison in its constructor and holds its own parameters. DataFilterGroup joins
 * its children's conditions with one logical operator and gathers their parameters. The condition
 * text refers to parameters by the generated names carried in the matching parameter collection,
 * so callers take both from the same filter.
 */
using System.Text;
using RdbmsFilter = LanmeRel.Core.Data.IDataFilter;
using BooleanOperator = LanmeRel.Core.Data.LogicalOperator;
using NullValueOperator = LanmeRel.Core.Data.OperatorForNullValue;
using LikeOperator = LanmeRel.Core.Data.TextRelationalOperator;
using TypeCodes = LanmeRel.Core.DataType;

namespace LanmeRel.Core.Data
{
	public class DataFilterGroup : System.Collections.ObjectModel.Collection<RdbmsFilter>, RdbmsFilter
	{
		#region Private fields

		private BooleanOperator logicalOperator;

		#endregion

		#region Public constructors

		public DataFilterGroup(BooleanOperator logicalOperator)
		{
			this.logicalOperator = logicalOperator;
		}

		#endregion

		#region RdbmsFilter Members

		public string GetCondition()
		{
			StringBuilder sb = new StringBuilder();
			bool atLeastOne = false;

			// Children whose condition is null or empty are skipped without leaving a stray
			// operator: children c1, empty, c3 give c1 op c3.
			foreach (RdbmsFilter strategy in this)
			{
				string strSubCondition = strategy.GetCondition();

				if (string.IsNullOrEmpty(strSubCondition))
				{
					continue;
				}

				if (atLeastOne)
				{
					sb.Append(Strings.GetOperator(logicalOperator));
				}

				atLeastOne = true;
				sb.Append(strSubCondition);
			}

			if (atLeastOne)
			{
				// Parentheses are added only when the group is not empty, e.g. "(c1 op c2)" with
				// op from Strings.GetOperator, so nested groups keep their precedence.
				sb.Insert(0, "(");
				sb.Append(")");
			}

			return sb.ToString();
		}

		public DbParameterCollection GetParameters()
		{
			DbParameterCollection parameters = new DbParameterCollection();
			// Parameters are gathered from every child, including those whose condition was empty.
			foreach (RdbmsFilter strategy in this)
			{
				foreach (DbParameterInfo parameter in strategy.GetParameters())
				{
					parameters.Add(parameter);
				}
			}
			return parameters;
		}

		#endregion
	}

	public abstract class RdbmsBaseFilter : RdbmsFilter
	{
		#region Protected fields

		protected string condition;
		/// <summary>
		/// Each leaf fills this collection in its constructor, and GetParameters returns this same
		/// instance.
		/// </summary>
		protected DbParameterCollection parameters = new DbParameterCollection();

		#endregion

		#region RdbmsFilter Members

		public string GetCondition()
		{
			return condition;
		}

		public DbParameterCollection GetParameters()
		{
			return parameters;
		}

		#endregion
	}

	public class RelationalCondition : RdbmsBaseFilter
	{
		public RelationalCondition(object value, TableColumn column) : this(value, column, RelationalOperator.Equals)
		{
		}

		public RelationalCondition(object value, TableColumn column, RelationalOperator relationalOperator)
		{
			// The parameter takes the column's data type, and the text reads e.g.
			// "(setting_grid.id_user" + operator + parameter name + ")", with the operator text
			// from Strings.GetOperator.
			DbParameterInfo param = parameters.AddParameter(value, column.DataType);

			StringBuilder sb = new StringBuilder();
			sb.Append("(");
			sb.Append(column.FullName);
			sb.Append(Strings.GetOperator(relationalOperator));
			sb.Append(param.Name);
			sb.Append(")");

			condition = sb.ToString();
		}
	}

	public class NullValueCondition : RdbmsBaseFilter
	{
		public NullValueCondition(TableColumn column, NullValueOperator operatorForNullValue)
		{
			// No parameter is added; the operator text is followed by a literal NULL.
			StringBuilder sb = new StringBuilder();
			sb.Append("(");
			sb.Append(column.FullName);
			sb.Append(Strings.GetOperator(operatorForNullValue));
			sb.Append(" NULL )");

			condition = sb.ToString();
		}
	}

	public class LikeCondition : RdbmsBaseFilter
	{
		public LikeCondition(string value, TableColumn column) : this(value, column, LikeOperator.Like)
		{
		}

		public LikeCondition(string value, TableColumn column, LikeOperator relationalOperator)
		{
			DbParameterInfo param = null;

			// Equals sends the text unchanged, while Like wraps it in percent signs, so "adm"
			// becomes "%adm%" and matches anywhere in the column value.
			switch (relationalOperator)
			{
				case LikeOperator.Equals:
					param = parameters.AddParameter(value, column.DataType);
					break;
			}

			if (relationalOperator == LikeOperator.Like)
			{
				string newValue = '%' + value + '%';
				param = parameters.AddParameter(newValue, column.DataType);
			}

			StringBuilder sb = new StringBuilder();
			sb.Append("(");
			sb.Append(column.FullName);
			sb.Append(Strings.GetOperator(relationalOperator));
			sb.Append(param.Name);
			sb.Append(")");

			condition = sb.ToString();			
		}
	}

	public class YearCondition : RdbmsBaseFilter
	{
		public YearCondition(int year, TableColumn column)
		{
			// The year is always sent as an integer parameter, whatever the column's type, and the
			// column is wrapped in YEAR().
			DbParameterInfo prmYear = parameters.AddParameter(year, TypeCodes.DataTypeInteger);

			StringBuilder sb = new StringBuilder();
			sb.Append("(YEAR(");
			sb.Append(column.FullName);
			sb.Append(") = ");
			sb.Append(prmYear.Name);
			sb.Append(")");

			condition = sb.ToString();
		}
	}
}
