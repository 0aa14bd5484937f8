/*
 * Builds SQL WHERE fragments for date columns and LEFT JOIN text for table relations. Each filter
 * class fills the inherited condition text and parameters collection in its constructor: parameter
 * names go into the text and the values into parameters, for the factory to bind later.
 * FilterByDate puts three single-part filters into an AND group and copies the group's combined
 * text and parameters. Relation reads a MapTable's name and qualified primary key to form its
 * join.
 */
using SqlCondition = LanmeRel.Core.Data.RdbmsBaseFilter;
using WhereCondition = LanmeRel.Core.Data.DataFilterGroup;
using WhereParameter = LanmeRel.Core.Data.DbParameterInfo;
using FilterByYear = LanmeRel.Core.Data.YearCondition;

namespace LanmeRel.Core.Data
{
    public class FilterByDate : SqlCondition
    {
        public FilterByDate(int year, int month, int day, TableColumn column)
        {
            // The year, month and day parts must all hold, so the group joins them with AND; its
            // text and parameters are then taken as a whole, replacing this object's own.
            WhereCondition whereCondition = new WhereCondition(LogicalOperator.OperatorAND);

            whereCondition.Add(new FilterByYear(year, column));
            whereCondition.Add(new FilterByMonth(month, column));
            whereCondition.Add(new FilterByDay(day, column));

            parameters = whereCondition.GetParameters();
            condition = whereCondition.GetCondition();
        }
    }

    public class FilterByMonth : SqlCondition
    {
        public FilterByMonth(int month, TableColumn column)
        {
            WhereParameter parameterMonth = parameters.AddParameter(month, LanmeRel.Core.DataType.DataTypeInteger);
            // Matches on the month part only, whatever the year and day; the month travels as an
            // integer parameter, not as literal text in the SQL.
            condition = "(MONTH(" + column.FullName + ") = " + parameterMonth.Name + ")";
        }
    }

    public class FilterByDay : SqlCondition
    {
        public FilterByDay(int day, TableColumn column)
        {
            WhereParameter parameterDay = parameters.AddParameter(day, LanmeRel.Core.DataType.DataTypeInteger);
            condition = "(DAY(" + column.FullName + ") = " + parameterDay.Name + ")";
        }
    }

    public class FilterByInterval : SqlCondition
    {
        public FilterByInterval(System.Nullable<System.DateTime> dateFrom, System.Nullable<System.DateTime> dateTo, TableColumn column)
        {
            WhereParameter parameterDateFrom = null;
            WhereParameter parameterDateTo = null;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // With neither bound given, the constructor leaves condition untouched and adds no
            // parameters.
            if (!dateFrom.HasValue & !dateTo.HasValue)
            {
                return;
            }
            

            // Only an upper bound: the column must be at most dateTo, and a value equal to it
            // matches.
            if (!dateFrom.HasValue)
            {
                parameterDateTo = parameters.AddParameter(dateTo, column.DataType);

                sb.Append("(");
                sb.Append(column.FullName);
                sb.Append(Strings.GetOperator(RelationalOperator.LessThanOrEqual));
                sb.Append(parameterDateTo.Name);
                sb.Append(")");
            }
            else if (!dateTo.HasValue)
            {
                // Only a lower bound: the column must be at least dateFrom, and a value equal to
                // it matches.
                parameterDateFrom = parameters.AddParameter(dateFrom, column.DataType);

                sb.Append("(");
                sb.Append(column.FullName);
                sb.Append(Strings.GetOperator(RelationalOperator.GreaterThanOrEqual));
                sb.Append(parameterDateFrom.Name);
                sb.Append(")");
            }
            else {
               
                // BETWEEN keeps both ends. dateFrom is added first, so the parameters follow the
                // same order as their names in the text, which is joined by the " AND " text of
                // the logical operator.
                parameterDateFrom = parameters.AddParameter(dateFrom, column.DataType);
                parameterDateTo = parameters.AddParameter(dateTo, column.DataType);

                sb.Append("(");
                sb.Append(column.FullName);
                sb.Append(Strings.GetOperator(RelationalOperator.Between));
                sb.Append(parameterDateFrom.Name);
                sb.Append(Strings.GetOperator(LogicalOperator.OperatorAND));
                sb.Append(parameterDateTo.Name);
                sb.Append(")");
            }

            condition = sb.ToString();
        }
    }

    /// <summary>
    /// Describes a join from the current query to another table: a foreign key column on this side
    /// is matched against that table's primary key.
    /// </summary>
    public class Relation
    {
        private MapTable table;
        private TableColumn foreignKey;



        public Relation(MapTable table, TableColumn foreignKey)
        {
            this.table = table;
            this.foreignKey = foreignKey;
        }



        public MapTable Table
        {
            get
            {
                return table;
            }
        }

        public TableColumn ForeignKey
        {
            get
            {
                return foreignKey;
            }
        }


        /// <summary>
        /// For a table named customer keyed by id and a foreign key whose full name is
        /// orders.id_customer, this yields " LEFT JOIN customer ON orders.id_customer =
        /// customer.id"; rows without a match stay in the result.
        /// </summary>
        public string GetJoin()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append(" LEFT JOIN ");
            sb.Append(table.Name);
            sb.Append(" ON ");
            sb.Append(foreignKey.FullName);
            sb.Append(" = ");
            sb.Append(table.FullPrimaryKey);

            return sb.ToString();
        }
    }
}
