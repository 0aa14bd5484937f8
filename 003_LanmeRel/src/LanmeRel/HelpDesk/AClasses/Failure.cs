/*
 * Holds the failures defined for a piece of equipment, with operator help and technician
 * instructions for each one. A Failure keeps a reference to its owning Equipment and writes that
 * equipment's id into id_equipment only when it is saved. EquipmentFailures loads the failures of
 * one equipment by its id and binds each loaded Failure to that same equipment. Validation checks
 * only the name length.
 */
using Metadata = LanmeRel.Core.Business.BusinessType;
using Row = LanmeRel.Core.Data.DaoRow;
using Table = LanmeRel.Core.Data.MapTable;
using PersistentObject = LanmeRel.Core.Business.PersistentObject;
using CException = LanmeRel.Core.Business.IValidation;
using CExceptionGroup = LanmeRel.Core.Business.ValidationCollection;
using System;
using LanmeRel.Core.Data;
using LanmeRel.HelpDesk.Data;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Business
{
    using Application = LanmeRel.Core.Business.BusinessApplication;
    [Metadata("Failure", "de69fe6c-c07f-4632-9f6d-191f8aae7029")]
    public class Failure : PersistentObject
    {
        #region ==========  CONST  ==================

        /// <summary>
        /// Of these limits, only MaxLengthName is checked by Validate in this class.
        /// </summary>
        public const int MaxLengthName = 64;
        public const int MaxLengthOperatorHelp = 512;
        public const int MaxLengthTechnicianInstruction = 512;

        #endregion ==========  CONST  ==================

        #region ==========  FIELDS  ==================

        /// <summary>
        /// The owning equipment; it also supplies the application passed to the base constructor.
        /// </summary>
        private Equipment equipment;

        #endregion ==========  FIELDS  ==================

        #region ==========  CONSTRUCTORS  ==================

        /// <summary>
        /// A new failure gets its application from the equipment, so the two always share one
        /// application.
        /// </summary>
        public Failure(Equipment equipment)
            : base(equipment.Application)
        {
            this.equipment = equipment;
        }

        internal Failure(Row row, Equipment equipment)
            : base(equipment.Application, row)
        {
            this.equipment = equipment;
        }

        #endregion ==========  CONSTRUCTORS  ==================

        #region ==========  PROPERTIES  ==================

        public override string UniqueText
        {
            get { return Name; }
        }

        public Equipment Equipment
        {
            get { return equipment; }
        }

        public string Name
        {
            get { return GetString("name"); }
            set { SetValue("name", value); }
        }

        public string OperatorHelp
        {
            get { return GetString("operator_help"); }
            set { SetValue("operator_help", value); }
        }

        public string TechnicianInstruction
        {
            get { return GetString("technician_instruction"); }
            set { SetValue("technician_instruction", value); }
        }

        #endregion ==========  PROPERTIES  ==================

        #region ==========  METHODS - PUBLIC  ==================

        public override void Save()
        {
            // The foreign key is set just before the base save, so the failure stores the
            // equipment's id as it is at save time, including an id assigned after the failure was
            // created.
            SetValue("id_equipment", equipment.Id);

            base.Save();
        }

        #endregion ==========  METHODS - PUBLIC  ==================

        #region ==========  METHODS - PROTECTED  ==================

        protected override Table GetTable()
        {
            return FailureTable.Instance;
        }

        #endregion ==========  METHODS - PROTECTED  ==================

        #region ==========  METHODS - PRIVATE  ==================

        public override CException Validate()
        {
            // The name check is wrapped in a ValidationCollection instead of being returned
            // directly.
            CExceptionGroup exceptions = new CExceptionGroup();

            exceptions.Add(ValidateName(Name));

            return exceptions;
        }

        /// <summary>
        /// Can be called with a candidate name before assignment; the limit is 64 characters.
        /// </summary>
        public CException ValidateName(string name)
        {
            return new LanmeRel.Core.Business.StringLengthValidation(name, CoreTexts.Name, MaxLengthName);
        }

        #endregion ==========  METHODS - PRIVATE  ==================
    }
    
    [Metadata("Failures","1c6daa93-82b8-4a51-b927-777556926c15")]
    public class EquipmentFailures : LanmeRel.Core.Business.PersistentObjects<Failure>
    {
        /// <summary>
        /// Every failure loaded by this collection is bound to this equipment.
        /// </summary>
        private Equipment equipment;

        public EquipmentFailures(Equipment equipment)
            : base(equipment.Application)
        {
            if (equipment == null)
                throw new ArgumentNullException("equipment");

            this.equipment = equipment;
            IsDictionary = false;
        }

        public Equipment Equipment
        {
            get { return equipment; }
        }

        /// <summary>
        /// The collection is filled only when the equipment has an id; for equipment without an id,
        /// no query is made and the collection is left unchanged.
        /// </summary>
        public override void Fill()
        {
            if (equipment.Id != null)
                Fill(FailureTable.Instance.GetIdEquipmentPredicate(equipment.Id.Value));
        }

        protected override Failure GetNewPersistentObject(Row row)
        {
            // The row is paired with this collection's equipment instead of being resolved from
            // the stored id_equipment.
            return new Failure(row, equipment);
        }

        protected override Table GetTable()
        {
            return FailureTable.Instance;
        }
    }
}
