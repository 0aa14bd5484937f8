using LanmeRel.Core.Resources;
using LanmeRel.HelpDesk.Resources;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Equipment entity.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("Equipment", "20f8b90b-415e-4296-9187-17d237a5de92")]
    public class Equipment : LanmeRel.Core.Business.PersistentObject
    {
        /// <summary>
        /// Equipment name max length.
        /// </summary>
        public const int MaxLengthName = 64;       
        
        /// <summary>
        /// Containing Technology.
        /// </summary>
        private Technology technology;

        /// <summary>
        /// Contained failures.
        /// </summary>
        private EquipmentFailures failures;

        /// <summary>
        /// Initializes a new instance of the Equipment entity class.
        /// </summary>
        /// <param name="technology">Containing 'Technology' entity</param>
        public Equipment(Technology technology)
            : base(technology.Application)
        {
            // The Technology is kept only as a reference here. Its Id is written to the row on
            // Save, so a Technology that is still unsaved can be given now.
            this.technology = technology;
        }

        /// <summary>
        /// Initializes a new instance of the Equipment entity class from database by specified 
        /// parameters.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <param name="technology">Containing 'Technology' entity</param>
        internal Equipment(LanmeRel.Core.Data.DaoRow row, Technology technology)
            : base(technology.Application, row)
        {
            // The row already holds id_technology. The Technology passed in becomes the parent
            // object, and Save writes its Id back over that column.
            this.technology = technology;
        }

        /// <summary>
        /// Gets a unique text value - a value suitable for search.
        /// </summary>
        public override string UniqueText
        {
            // Search and display go by name alone, so two equipments with the same name give the
            // same UniqueText.
            get { return Name; }
        }

        /// <summary>
        /// Gets the Technology.
        /// </summary>
        public Technology Technology
        {
            get { return technology; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            // The value is not checked here. Validate checks it against MaxLengthName (64) and
            // whatever else StringLengthValidation requires.
            get { return GetString("name"); }
            set { SetValue("name", value); }
        }

        /// <summary>
        /// Gets the containing failures.
        /// </summary>
        public EquipmentFailures Failures
        {
            get
            {
                // Failures are loaded lazily on first access and then cached. Refresh clears the
                // cache so the next access reloads them.
                if (failures == null)
                {
                    // The collection is built with this equipment as its owner, so Fill is
                    // expected to query by this equipment.
                    failures = new EquipmentFailures(this);
                    failures.Fill();
                }

                return failures;
            }
        }

        /// <summary>
        /// Saves itself to database.
        /// </summary>
        public override void Save()
        {
            // The parent key is copied just before saving so the row always follows the current
            // Technology, including one saved after this object was created.
            SetValue("id_technology", technology.Id);
            // The base Save is expected to call SaveOthers, which saves the failures after this
            // row so that they can refer to it.
            base.Save();
        }

        /// <summary>
        /// Saves contained objects to database.
        /// </summary>
        protected override void SaveOthers()
        {
            // Touching Failures here loads them from the database if they were never accessed, so
            // a save can cause a read.
            Failures.Save();
        }

        /// <summary>
        /// Deletes contained objects from database. (Without foreign key)
        /// </summary>
        protected override void DeleteOthers()
        {
            // This removes dependent failures that are not covered by a foreign key, so they do
            // not outlive the equipment.
            Failures.Delete();
        }

        /// <summary>
        /// Reloads data from database.
        /// </summary>
        public override void Refresh()
        {
            // The cache is cleared after the base reload so that failures read later match the
            // reloaded row and not stale child objects.
            base.Refresh();
            failures = null;
        }

        /// <summary>
        /// Returns 'Equipment' database table.
        /// </summary>
        /// <returns>'Equipment' database table</returns>
        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            // The same table is used by the collection of equipments, so entities and collections
            // stay on one table.
            return EquipmentTable.Instance;
        }

        /// <summary>
        /// Validates state of the object.
        /// </summary>
        /// <returns>Description of each error</returns>
        public override LanmeRel.Core.Business.IValidation Validate()
        {
            // The errors from each check are merged into one result, so a caller sees every
            // problem at once and not only the first.
            LanmeRel.Core.Business.ValidationCollection result = new LanmeRel.Core.Business.ValidationCollection();
            result.Add(ValidateName(Name));
            // Technology is checked as a required reference in addition to the name.
            result.Add(ValidateTechnology(Technology));
            return result;
        }

        /// <summary>
        /// Validates parameters of the class against validity of the object.
        /// </summary>
        /// <param name="name">Name of the equipment</param>
        /// <returns>Description of each error</returns>
        public LanmeRel.Core.Business.IValidation ValidateName(string name)
        {
            // The name is checked against the 64-character limit that MaxLengthName defines.
            return new LanmeRel.Core.Business.StringLengthValidation(name, CoreTexts.Name, MaxLengthName);
        }

        /// <summary>
        /// Validates parameters of the class against validity of the object.
        /// </summary>
        /// <param name="technology">Technology on which equipment is present</param>
        /// <returns>Description of each error</returns>
        public LanmeRel.Core.Business.IValidation ValidateTechnology(Technology technology)
        {
            return new LanmeRel.Core.Business.RequiredValidation(technology, Texts.Technology);
        }
    }
}
