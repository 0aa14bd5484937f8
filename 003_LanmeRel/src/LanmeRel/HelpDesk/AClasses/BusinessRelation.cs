/*
 * Models business relations, which are contract types stored in the business relation table. Each
 * relation has a name limited to 32 characters, an agreement-type flag and a system flag.
 * BusinessRelations loads all relations and can return a new sub-list of agreement types. It can
 * also find the relation for a ContractType, which depends on Type casting the row id to the
 * enumeration.
 */
using Metadata = LanmeRel.Core.Business.BusinessType;
using Row = LanmeRel.Core.Data.DaoRow;
using Table = LanmeRel.Core.Data.MapTable;
using PersistentObject = LanmeRel.Core.Business.PersistentObject;
using CException = LanmeRel.Core.Business.IValidation;
using ContractType = LanmeRel.HelpDesk.Services.ContractType;
using System;
using LanmeRel.HelpDesk.Data;
using LanmeRel.Core.Data;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Business
{
    using Application = LanmeRel.Core.Business.BusinessApplication;
    [Metadata("BusinessRelation", "8e1c0c99-5402-4add-b525-607cff905ddd")]
    public class BusinessRelation : PersistentObject
    {
        #region ==========  CONSTS  ==================

        public const int MaxLengthName = 32;

        #endregion ==========  CONSTS  ==================

        #region ==========  CONSTRUCTOR  ==================

        /// <summary>
        /// A relation created in code starts with is_system set to false, so it is a non-system
        /// relation until changed.
        /// </summary>
        public BusinessRelation(Application application)
            : base(application)
        {
            SetValue("is_system", false);
        }

        /// <summary>
        /// A relation loaded from a row takes IsSystem from the stored is_system column, not from
        /// the default.
        /// </summary>
        internal BusinessRelation(Application application, Row row)
            : base(application, row)
        {
            IsSystem = GetBool("is_system");
        }

        #endregion ==========  CONSTRUCTOR  ==================

        #region ==========  PROPERTIES  ==================

        public override string UniqueText
        {
            get { return Name; }
        }

        public string Name
        {
            get { return GetString("name"); }
            set { SetValue("name", value); }
        }

        public bool IsAgreementType
        {
            get { return GetBool("is_agreement_type"); }
            set { SetValue("is_agreement_type", value); }
        }

        /// <summary>
        /// The row id doubles as the ContractType value, so built-in relations must keep ids that match the
        /// enumeration; an unsaved relation with no id counts as UserDefined.
        /// </summary>
        public ContractType Type
        {
            get
            {
                if (Id != null)
                    return (ContractType)Id;
                else
                    return ContractType.UserDefined;
            }
        }

        #endregion ==========  PROPERTIES  ==================

        #region ==========  METHODS - PROTECTED  ==================

        protected override Table GetTable()
        {
            return BusinessRelationTable.Instance;
        }

        #endregion ==========  METHODS - PROTECTED  ==================

        #region ==========  METHODS - PUBLIC  ==================

        /// <summary>
        /// Validation of a relation consists only of the name length check against MaxLengthName.
        /// </summary>
        public override CException Validate()
        {
            return ValidateName(Name);
        }

        /// <summary>
        /// Public so a candidate name can be checked before it is assigned; it builds a
        /// StringLengthValidation with the Name caption and a limit of 32.
        /// </summary>
        public CException ValidateName(string name)
        {
            return new LanmeRel.Core.Business.StringLengthValidation(name, CoreTexts.Name, MaxLengthName);
        }

        #endregion ==========  METHODS - PUBLIC  ==================
    }

    [Metadata("BusinessRelations","90578773-b936-422c-8311-d210b3eaa70f")]
    public class BusinessRelations : LanmeRel.Core.Business.PersistentObjects<BusinessRelation>
    {
        #region ==========  CONSTRUCTOR  ==================

        public BusinessRelations(Application application)
            : base(application)
        {
        }

        #endregion ==========  CONSTRUCTOR  ==================

        #region ==========  PROPERTIES  ==================

        /// <summary>
        /// Builds a new BusinessRelations on every read, holding only the entries whose
        /// IsAgreementType is set. Nothing is cached, so a changed flag shows on the next read.
        /// </summary>
        public BusinessRelations AgreementTypes
        {
            get
            {
                BusinessRelations list = new BusinessRelations(Application);

                foreach (BusinessRelation r in this)
                {
                    if (r.IsAgreementType)
                        list.Add(r);
                }

                return list;
            }
        }

        #endregion ==========  PROPERTIES  ==================

        #region ==========  METHODS - PROTECTED ==================

        protected override BusinessRelation GetNewPersistentObject(Row row)
        {
            return new BusinessRelation(Application, row);
        }

        protected override Table GetTable()
        {
            return BusinessRelationTable.Instance;
        }

        #endregion ==========  METHODS - PROTECTED ==================

        #region ==========  METHODS - PUBLIC ==================

        /// <summary>
        /// Returns the first relation whose Type equals the argument, or null. Because an unsaved
        /// relation reports UserDefined, asking for UserDefined can return such a relation.
        /// </summary>
        public BusinessRelation GetBusinessRelationType(ContractType type)
        {
            foreach (BusinessRelation r in this)
                if (r.Type == type)
                    return r;

            return null;
        }

        #endregion ==========  METHODS - PUBLIC ==================
    }
}
