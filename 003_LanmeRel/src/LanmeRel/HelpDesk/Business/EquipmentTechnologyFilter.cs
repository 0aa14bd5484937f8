namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Comparer by technology ID.
    /// </summary>
    public class EquipmentTechnologyFilter : LanmeRel.Core.Business.IntegerEqualFilter<Equipment>
    {
        /// <summary>
        /// Initializes a new instance of the comparer class.
        /// </summary>
        /// <param name="idTechnology">Technology ID</param>
        public EquipmentTechnologyFilter(int idTechnology)
            : base(idTechnology)
        {
        }

        /// <summary>
        /// Gets a value used for comparison.
        /// </summary>
        /// <param name="persistentObject">Entity to get the value from</param>
        /// <returns>Value used for comparison</returns>
        protected override int? GetComparedValue(Equipment persistentObject)
        {
            // The value compared is the Technology Id. An unsaved Technology has no Id,
            // so null is returned for it.
            return persistentObject.Technology.Id;
        }
    }
}
