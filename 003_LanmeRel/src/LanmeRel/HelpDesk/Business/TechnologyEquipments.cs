using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Collection of 'Equipment' entities.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("Equipments", "61f1670a-dc00-44c2-8c9c-18abd0b1bbbf")]
    public class TechnologyEquipments : LanmeRel.Core.Business.PersistentObjects<Equipment>
    {
        /// <summary>
        /// Containing Technology.
        /// </summary>
        private Technology technology;

        /// <summary>
        /// Initializes a new instance of the collection class.
        /// </summary>
        /// <param name="technology">Containing 'Technology' entity</param>
        public TechnologyEquipments(Technology technology)
            : base(technology.Application)
        {
            // Equipments are always scoped to a single Technology, and this reference is required.
            if (technology == null)
            {
                throw new System.ArgumentNullException("technology");
            }

            this.technology = technology;
            // The items are kept as a plain list, not as a dictionary.
            IsDictionary = false;
        }

        /// <summary>
        /// Gets the Technology.
        /// </summary>
        public Technology Technology
        {
            get { return technology; }
        }

        /// <summary>
        /// Fills the collection from database.
        /// </summary>
        public override void Fill()
        {
            // An unsaved Technology has no Id and so cannot own rows yet. The collection then
            // stays empty and no query is run.
            if (technology.Id.HasValue)
            {
                // The query is limited to equipments of this Technology.
                LanmeRel.Core.Data.RelationalCondition query = EquipmentTable.Instance.GetIdTechnologyPredicate(technology.Id.Value);
                Fill(query);
            }
        }

        /// <summary>
        /// Creates a new persistent object for internal use within the Fill() method.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <returns>New persistent object</returns>
        protected override Equipment GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row)
        {
            // Every loaded equipment shares this collection's Technology instance, so no extra
            // query per row is needed to load the parent.
            return new Equipment(row, technology);
        }

        /// <summary>
        /// Returns 'Equipment' database table.
        /// </summary>
        /// <returns>'Equipment' database table</returns>
        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            return EquipmentTable.Instance;
        }
    }
}
