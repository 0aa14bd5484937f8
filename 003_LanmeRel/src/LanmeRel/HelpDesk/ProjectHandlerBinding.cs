/*
 * Exposes a read-only view of one row of the escalated request table, pulling the project id and
 * the level estimated time from "hd_request", the project name from "hd_project", and the handle
 * time from its own columns. There are no setters and only an internal constructor over an
 * existing row, so instances only come from rows that have already been loaded. Only the project
 * name is a non-nullable type; the id and both times are nullable.
 */
using HelpDeskDataBinding = LanmeRel.Core.Business.PersistentObject;
using IApplication = LanmeRel.Core.Business.BusinessApplication;
using DataRow = LanmeRel.Core.Data.DaoRow;
using DataTable = LanmeRel.Core.Data.MapTable;
using DataValidationResult = LanmeRel.Core.Business.IValidation;
using System;
using LanmeRel.Core;
using LanmeRel.Core.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// A read-only escalation view, with no constructor for building a new object.
    /// </summary>
    public class ProjectHandlerBinding : HelpDeskDataBinding
    {
        //*** Constructors ************************************************************

        #region Constructor

        internal
        ProjectHandlerBinding(
            IApplication application,
            DataRow row
            )
            : base(
            application,
            row)
        {
            /* PASS */
        }

        #endregion

        //*** Properties **************************************************************

        #region Property UniqueText

        public override string
        UniqueText
        {
            get
            {
                return ("");
            }
        }

        #endregion

        #region Property IdProject

        public int?
        IdProject
        {
            get
            {
                // Returns int?, so callers must handle a request row with no project id.
                return (GetNullableInt("id_project", "hd_request"));
            }
        }

        #endregion

        #region Property ProjectName

        public string
        ProjectName
        {
            get
            {
                // Reads "name" with the "hd_project" qualifier, the project's name rather than the
                // request's.
                return (GetString("name", "hd_project"));
            }
        }

        #endregion

        #region Property HandleTime

        public DateTime?
        HandleTime
        {
            get
            {
                // Read without a qualifier, unlike the other three values, so it comes from the
                // table's default columns.
                return (GetNullableDateTime("handle_time"));
            }
        }

        #endregion

        #region Property LevelEstimatedTime

        public DateTime?
        LevelEstimatedTime
        {
            get
            {
                // Reads "level_estimated_time" with the "hd_request" qualifier.
                return (GetNullableDateTime("level_estimated_time", "hd_request"));
            }
        }

        #endregion        

        //*** Methods *****************************************************************


        #region Method GetTable

        protected override DataTable
        GetTable()
        {
            // Binds this view to the shared escalated request table instance.
            return (LanmeRel.HelpDesk.Data.EscalatedRequestTable.Instance);
        }

        #endregion

        #region Method Validate

        public override DataValidationResult
        Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
