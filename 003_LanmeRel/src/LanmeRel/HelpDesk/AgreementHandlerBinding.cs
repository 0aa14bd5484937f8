/*
 * Exposes a read-only view of one row of the agreement handler table, taking the agreement pin
 * from the "hd_request" column set and the agreement name from "hd_agreement". The name also
 * serves as the object's unique text. Save, Delete and Validate are overrides of the base
 * persistent object, and GetTable ties the binding to its table.
 */
namespace LanmeRel.HelpDesk
{
    using System;
    using LanmeRel.Core;
    using LanmeRel.Core.Data;
    using LanmeRel.Core.Bindings;
    using LanmeRel.Core.Committing;

    /// <summary>
    /// Has no setters, so callers can only read values from the row it was built with.
    /// </summary>
    public class AgreementHandlerBinding : HelpDeskDataBinding
    {
        #region Constructor

        /// <summary>
        /// Internal, so only code in this assembly can wrap an existing row; there is no
        /// constructor for a new, empty object.
        /// </summary>
        internal
        AgreementHandlerBinding(
            IApplication application,
            DataRow row
            )
            : base(
            application,
            row )
        {
            /* PASS */
        }

        #endregion

        #region Property UniqueText

        /// <summary>
        /// Uses the agreement name as the object's display key, so two handlers for the same
        /// agreement show the same text.
        /// </summary>
        public override string
        UniqueText
        {
            get
            {
                return (AgreementName);
            }
        }
        #endregion

        #region Property AgreementPin

        public int
        AgreementPin
        {
            get
            {
                // Reads column "pin" with the "hd_request" qualifier, not from this binding's own
                // columns.
                return (GetInt32("pin", "hd_request" ));
            }
        }
        #endregion
        #region Property AgreementName

        public string
        AgreementName
        {
            get
            {
                return (GetString("name", "hd_agreement"));
            }
        }
        #endregion

        #region Method Save

        public override void 
        Save()
        {
        }

        #endregion

        #region Method Delete

        public override void 
        Delete()
        {
        }


        protected override DataTable GetTable()
        {
            // Returns the shared singleton table that every instance of this binding maps onto.
            return (Tables.AgreementHandler.Instance);
        }

        #endregion

        public override DataValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
