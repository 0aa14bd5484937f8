/*
 * Produces a per-agreement request report for a period, along with totals over all agreements.
 * AgreementReports.SetTimeInterval stores the period, builds an AND filter over requests and fills
 * the collection; each row becomes an AgreementReport that carries that period. Apart from the
 * request count, every per-row figure comes from an AgreementReportDetails that is created and
 * filled on first access. The collection's properties sum or average these per-row figures. Save
 * and Delete on a row do nothing, so report rows are never written back.
 */
using Row = LanmeRel.Core.Data.DaoRow;
using Table = LanmeRel.Core.Data.MapTable;
using PersistentObject = LanmeRel.Core.Business.PersistentObject;
using CException = LanmeRel.Core.Business.IValidation;
using Bargains = LanmeRel.HelpDesk.Data.AgreementRequestCountTable;
using RequestFields = LanmeRel.HelpDesk.Data.THdRequest;
using QueryCondition = LanmeRel.Core.Data.DataFilterGroup;
using QueryConditionOperator = LanmeRel.Core.Data.LogicalOperator;
using QueryFieldOperator = LanmeRel.Core.Data.OperatorForNullValue;
using CoreService = LanmeRel.Core.CoreConstants;
using System;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    using Application = LanmeRel.Core.Business.BusinessApplication;
    /// <summary>
    /// One report row per agreement: the request count comes from the query, the remaining figures
    /// from a AgreementReportDetails built lazily for the same period.
    /// </summary>
    public class AgreementReport : PersistentObject
    {
        /// <summary>
        /// The period is kept only so the lazily built details can be filled for the same interval
        /// as the query that produced this row.
        /// </summary>
        private DateTime? dateFrom;
        private DateTime? dateTo;

        private AgreementReportDetails agreementReportDetails;

        #region ==========  CONSTRUCTOR  ==================

        internal AgreementReport(Application application, DateTime? dateFrom, DateTime? dateTo, Row row)
            : base(application, row)
        {
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;
        }

        #endregion ==========  CONSTRUCTOR  ==================

        #region ==========  PROPERTIES  ==================

        public override string UniqueText
        {
            get { return AgreementPin.ToString(); }
        }

        public string AgreementName
        {
            // The name is read from the hd_agreement column of the joined result, not from this
            // object's own table.
            get { return GetString("name", "hd_agreement"); }
        }

        public int AgreementPin
        {
            // The agreement pin is taken from the hd_request column; UniqueText and the details
            // lookup both use it.
            get { return GetInt("pin", "hd_request"); }
        }

        public int ActionCount
        {
            // RequestCount is a column produced by the report query itself, so reading it does not
            // load the details.
            get { return GetInt("RequestCount"); }
        }

        /// <summary>
        /// Created on first use and then cached, so all detail figures of a row share one AgreementReportDetails and
        /// its interval set when it was made.
        /// </summary>
        public AgreementReportDetails AgreementReportDetails
        {
            get
            {
                if (agreementReportDetails == null)
                {
                    // The details are keyed by this row's pin and name and filled with the stored
                    // period; a null bound is passed on as null.
                    agreementReportDetails = new AgreementReportDetails(Application, AgreementPin, AgreementName);
                    agreementReportDetails.Fill(dateFrom, dateTo);
                }
                return agreementReportDetails;
            }
        }

        /// <summary>
        /// Reading this or any of the following figures triggers the details load on the first
        /// access for this row.
        /// </summary>
        public int ActionWithoutLimitCount
        {
            get
            {
                return AgreementReportDetails.ActionWithoutLimitCount;
            }
        }

        public int ActionWithLimitCount
        {
            get { return AgreementReportDetails.ActionWithLimitCount; }
        }

        public int TimelyActionCount
        {
            get
            {
                return AgreementReportDetails.TimelyActionCount;
            }
        }

        public int LateActionCount
        {
            get
            {
                return AgreementReportDetails.LateActionCount;
            }
        }

        public double AverageLength
        {
            get
            {
                return AgreementReportDetails.AverageLength;
            }
        }

        public double Fruitfulness
        {
            get
            {
                return AgreementReportDetails.Fruitfulness;
            }
        }

        #endregion ==========  PROPERTIES  ==================

        #region ==========  METHODS - PUBLIC  ==================

        /// <summary>
        /// Report rows are derived from a query, so saving has no effect.
        /// </summary>
        public override void Save()
        {
            //nema
        }

        /// <summary>
        /// Deleting a report row likewise has no effect on stored data.
        /// </summary>
        public override void Delete()
        {
            //nema
        }

        #endregion ==========  METHODS - PUBLIC  ==================

        #region ==========  METHODS - PROTECTED  ==================

        protected override Table GetTable()
        {
            return Bargains.Instance;
        }

        #endregion ==========  METHODS - PROTECTED  ==================

        #region ==========  METHODS - PRIVATE  ==================

        public override CException Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion ==========  METHODS - PRIVATE  ==================

    }

    public class AgreementReports : LanmeRel.Core.Business.PersistentObjects<AgreementReport>
    {
        #region ==========  FIELDS  ==================

        /// <summary>
        /// These hold the last period given to SetTimeInterval; GetNewPersistentObject copies them
        /// into every row it creates.
        /// </summary>
        private DateTime? dateFrom;
        private DateTime? dateTo;

        #endregion ==========  FIELDS  ==================


        #region ==========  CONSTRUCTOR  ==================

        /// <summary>
        /// Constructs a new instance of the AgreementReports class.
        /// </summary>
        /// <param name="application">Reference to the parent object</param>
        public AgreementReports(Application application)
            : base(application)
        {
            IsDictionary = false;
        }

        #endregion ==========  CONSTRUCTOR  ==================

        #region ==========  PROPERTIES

        /// <summary>
        /// Sum of the query counts. This sum needs no details, but the other sums below load the
        /// details of every row on their first read.
        /// </summary>
        public int ActionCount
        {
            get
            {
                int result = 0;

                foreach (AgreementReport a in this)
                    result += a.ActionCount;

                return result;
            }
        }

        /// <summary>
        /// Each of these totals iterates all rows and adds up one figure from each row's details.
        /// </summary>
        public int ActionWithoutLimitCount
        {
            get
            {
                int result = 0;

                foreach (AgreementReport a in this)
                    result += a.ActionWithoutLimitCount;

                return result;
            }
        }

        public int ActionWithLimitCount
        {
            get
            {
                int result = 0;

                foreach (AgreementReport a in this)
                    result += a.ActionWithLimitCount;

                return result;
            }
        }

        public int TimelyActionCount
        {
            get
            {
                int result = 0;

                foreach (AgreementReport a in this)
                    result += a.TimelyActionCount;

                return result;
            }
        }

        public int LateActionCount
        {
            get
            {
                int result = 0;

                foreach (AgreementReport a in this)
                    result += a.LateActionCount;

                return result;
            }
        }

        /// <summary>
        /// Averages only agreements with a nonzero average length, so agreements without measured
        /// requests do not pull the mean down. For rows 4, 0 and 8 the result is 6. With no nonzero
        /// row the result is 0.
        /// </summary>
        public double AverageLength
        {
            get
            {
                double result = 0;

                int count = 0;

                foreach (AgreementReport a in this)
                {
                    if (a.AverageLength != 0)
                    {
                        result += a.AverageLength;
                        count++;
                    }
                }
                if (count == 0) return 0;

                return result / count;
            }
        }

        /// <summary>
        /// Share of limited requests that were timely, as a percentage: 45 timely of 60 limited
        /// gives 75. With no limited requests the result is 0.
        /// </summary>
        public double Fruitfulness
        {
            get
            {
                if (ActionWithLimitCount == 0) return 0;

                // Both counts are recomputed here, with each one iterating all rows. The double
                // casts avoid integer division, which would turn 45 of 60 into 0 before scaling.
                return ((double)TimelyActionCount / (double)ActionWithLimitCount) * 100;
            }
        }

        #endregion ==========  PROPERTIES

        #region ==========  METHODS - PROTECTED  ==================

        protected override AgreementReport GetNewPersistentObject(Row row)
        {
            // Every row receives the period that was current when the collection was filled.
            return new AgreementReport(Application, dateFrom, dateTo, row);
        }
        protected override Table GetTable()
        {
            return Bargains.Instance;
        }

        #endregion ==========  METHODS - PROTECTED  ==================

        #region ==========  METHODS - PUBLIC ==================

        /// <summary>
        /// The period must be stored before Fill runs, because Fill creates the rows and each row
        /// copies the period at that moment.
        /// </summary>
        public void SetTimeInterval(DateTime? dateFrom, DateTime? dateTo)
        {
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;

            // Conditions are joined with AND. Only requests with a set request_end_time and a set
            // pin are counted.
            QueryCondition where = new QueryCondition(QueryConditionOperator.OperatorAND);

            where.Add(RequestFields.Instance.CreateNullCondition("request_end_time", QueryFieldOperator.IsNot));
            where.Add(RequestFields.Instance.CreateNullCondition("pin", QueryFieldOperator.IsNot));

            // The request time range is added only when at least one bound is given. A missing
            // bound is handed to DateTimeFrom or DateTimeTo as null.
            if (dateFrom != null || dateTo != null)
            {
                where.Add(RequestFields.Instance.CreateBetweenRequestTime(CoreService.DateTimeFrom(dateFrom), CoreService.DateTimeTo(dateTo)));
            }

            // Replaces the collection contents with the rows that match the filter just built.
            Fill(where);
        }

        #endregion ==========  METHODS - PUBLIC ==================
    }
}
