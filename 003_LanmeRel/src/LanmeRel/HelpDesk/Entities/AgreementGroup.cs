/*
 * Models an agreement group as a persistent entity whose name and chief are read from and written
 * to a table row by column key. The chief is stored as an identifier and resolved against the
 * application's employees, and validation checks only the name length.
 */
using EntityAttribute = LanmeRel.Core.Business.BusinessType;
using Entity = LanmeRel.Core.Business.PersistentObject;
using TableRow = LanmeRel.Core.Data.DaoRow;
using Table = LanmeRel.Core.Data.MapTable;
using AgreementGroupTable = LanmeRel.HelpDesk.Data.THdAgreementGroup;
using ValidationResult = LanmeRel.Core.Business.IValidation;
using CompositeValidation = LanmeRel.Core.Business.ValidationCollection;
using LanmeRel.Core.Business;
using LanmeRel.Core.Data;
using System.Drawing.Design;
using LanmeRel.Core.Resources;

namespace LanmeRel.HelpDesk.Business {
    [EntityAttribute("AgreementGroup", "82a3601f-be40-43f6-b62d-7a56b2eb04df")]
    public class AgreementGroup : Entity {
        public const int MaxLengthName = 32;

        public AgreementGroup(BusinessApplication application) : base(application) {
        }

        /// <summary>
        /// Builds the entity over an existing row instead of a new one, and only code in this
        /// assembly can call it.
        /// </summary>
        internal AgreementGroup(BusinessApplication application, TableRow row) : base(application, row) {
        }
        
        public override string UniqueText {
            get {
                return Name;
            }
        }

        public string Name {
            get { return GetString("name"); }
            set { SetValue("name", value); }
        }

        public Employee Chief {
            // Application must be a HelpDeskApplication or this cast throws; the "id_chief" value
            // is looked up in its Employees collection.
            get { return GetReference<Employee>("id_chief", ((HelpDeskApplication) Application).Employees); }
            set { SetReference("id_chief", value); }
        }
        protected override Table GetTable() {
            return AgreementGroupTable.Instance;
        }
        public override ValidationResult Validate() {
            CompositeValidation e = new CompositeValidation();
            e.Add(ValidateName(Name));
            return e;
        }
        /// <summary>
        /// Takes the name as an argument, so a value can be checked before it is assigned; the
        /// limit is MaxLengthName, 32 characters.
        /// </summary>
        public ValidationResult ValidateName(string name) {
            return new StringLengthValidation(name, CoreTexts.Name, MaxLengthName);
        }

    }
}
