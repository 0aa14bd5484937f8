/*
 * Exposes a read-only view of one help desk request row from the request table: its project id,
 * the joined project name, request, end and level estimated times, and its request state.
 * RequestStatus returns the state binding stored for the row, and RequestStatusString turns that
 * state into a display name by looking it up in the application's request state objects. Instances
 * are made only from existing rows through the internal constructor, and no property has a setter.
 */
namespace LanmeRel.HelpDesk
{
    using System;
    using LanmeRel.Core;
    using LanmeRel.Core.Data;
    using LanmeRel.Core.Bindings;
    using LanmeRel.Core.Committing;

    /// <summary>
    /// Registers the type under the name "Request" with a fixed identifier string.
    /// </summary>
    [DataBinding("Request", "b5248a34-9d41-4e39-b80b-52eb844928f5")]
    public class RequestBinding : HelpDeskDataBinding
    {
        //*** Constructors ************************************************************

        #region Constructor

        internal
        RequestBinding(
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
                // Reads "id_project" with no qualifier and returns int?, so a request without a
                // project gives no value.
                return (GetNullableInt32("id_project"));
            }
        }

        #endregion

        #region Property ProjectName

        public string
        ProjectName
        {
            get
            {
                // Comes from the "hd_project" column set, so it is the name of the request's
                // project.
                return (GetString("name", "hd_project"));
            }
        }

        #endregion
        #region Property RequestTime

        public DateTime?
        RequestTime
        {
            get
            {
                // The times are all nullable; code using them must handle missing start, end or
                // level times.
                return (GetNullableDateTime("request_time"));
            }
        }

        #endregion
        #region Property RequestEndTime

        public DateTime?
        RequestEndTime
        {
            get
            {
                return (GetNullableDateTime("request_end_time"));
            }
        }

        #endregion

        #region Property LevelEstimatedTime

        public DateTime?
        LevelEstimatedTime
        {
            get
            {
                return (GetNullableDateTime("level_estimated_time"));
            }
        }

        #endregion        

        #region Property RequestStatus

        public RequestStateBinding
        RequestStatus
        {
            get
            {
                // Casts the binding held under "request_state"; any other object type throws
                // InvalidCastException here.
                return ((RequestStateBinding)GetBinding("request_state"));
            }
        }

        #endregion

        #region Property RequestStatusString

        public string
        RequestStatusString
        {
            get
            {
                // Runs in two steps: gets RequestStatus, then looks it up in the application's
                // RequestStateObjects and returns that object's Name. Application must be a
                // HelpDeskEngine, or the cast throws.
                return (((HelpDeskEngine)Application).RequestStateObjects.GetObject(RequestStatus).Name);
            }
        }

        #endregion

        //*** Methods *****************************************************************


        #region Method GetTable

        protected override DataTable
        GetTable()
        {
            // Binds every request to the shared request table instance.
            return (Tables.Request.Instance);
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
