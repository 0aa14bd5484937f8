using System;

namespace LanmeRel.Core.Data
{
	public enum LogicalOperator
	{ 
		OperatorOR,
		OperatorAND
	}

	/// <summary>
	/// Between takes two values, the others take one.
	/// </summary>
	public enum RelationalOperator
	{ 
		Equals,
		NotEquals,
		GreaterThan,
		GreaterThanOrEqual,
		LessThan,
		LessThanOrEqual,
		Between
	}

	public enum TextRelationalOperator 
	{ 
		Equals = (int)RelationalOperator.Equals,
		Like
	}

	public enum OperatorForNullValue
	{
		Is,
		IsNot
	}

	#region operatory
	public static class Strings
	{
		/// <summary>
		/// Method provides SQL text for logical operator.
		/// </summary>
		/// <param name="logicalOperator">Parameter of logical operator.</param>
		/// <returns>Text that represents object.</returns>
		public static string GetOperator(LogicalOperator logicalOperator)
		{
			switch (logicalOperator)
			{
				case LogicalOperator.OperatorOR:
					return " OR ";

				case LogicalOperator.OperatorAND:
					return " AND ";

				default:
					throw new ArgumentException("Neznámý argument logicalOperator");
			}
		}

		/// <summary>
		/// Method provides SQL text for relational operator.
		/// </summary>
		/// <param name="relationalOperator">Parameter of relational operator.</param>
		/// <returns>Text that represents object.</returns>
		public static string GetOperator(RelationalOperator relationalOperator)
		{
			switch (relationalOperator)
			{
				case RelationalOperator.Equals:
					return "=";

				case RelationalOperator.NotEquals:
					return "<>";

				case RelationalOperator.GreaterThan:
					return ">";

				case RelationalOperator.GreaterThanOrEqual:
					return ">=";

				case RelationalOperator.LessThan:
					return "<";

				case RelationalOperator.LessThanOrEqual:
					return "<=";

				case RelationalOperator.Between:
					return " BETWEEN ";

				default:
					throw new ArgumentException("Neznámý argument relationalOperator");
			}
		}

		/// <summary>
		/// Method provides SQL text for text relational operator.
		/// </summary>
		/// <param name="relationalOperator">Parameter of relational operator.</param>
		/// <returns>Text that represents object.</returns>
		public static string GetOperator(TextRelationalOperator relationalOperator)
		{
			switch (relationalOperator)
			{
				case TextRelationalOperator.Equals:
					return "=";

				case TextRelationalOperator.Like:
					return " LIKE ";

				default:
					throw new ArgumentException("Neznámý argument relationalOperator");
			}
		}

		/// <summary>
		/// Method provides SQL text for special condition operator.
		/// </summary>
		/// <param name="operatorForNullValue">Parameter of operator.</param>
		/// <returns>Text that represents object.</returns>
		public static string GetOperator(OperatorForNullValue operatorForNullValue)
		{
			switch (operatorForNullValue)
			{
				case OperatorForNullValue.Is:
					return " IS ";

				case OperatorForNullValue.IsNot:
					return " IS NOT ";

				default:
					throw new ArgumentException("Neznámý argument operatorForNullValue");
			}
		}
	}
	#endregion

}
