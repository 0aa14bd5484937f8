namespace LanmeRel.HelpDesk.Data
{
    /// <summary>
    /// AgreementGroupDataCollection defines database structure and behavior of the table AgreementGroup.
    /// </summary>
    [PersistentClass("AgreementGroups", "daee19c1-a588-473a-925d-f3516967aeb8")]
    public class AgreementGroupDataCollection : TPersistentObjectCollection<AgreementGroupData>
    {
        /// <summary>
        /// Creates new AgreementGroupDataCollection object.
        /// </summary>
        public AgreementGroupDataCollection(PersistentApplication application)
            : base(application)
        { }

        /// <summary>
        /// Factory method creating a new data object within a collection.
        /// </summary>
        /// <param name="row">Database row</param>
        protected override AgreementGroupData GetNewPersistentObject(PersistentMemberRow row)
        {
            // Rows carry no parent object, so every group is built from the application alone.
            return new AgreementGroupData(base.Application, row);
        }

        /// <summary>
        /// Gets the table description associated with this collection object.
        /// </summary>
        protected override PersistentTable GetTable()
        {
            // The table named by the AgreementGroupTable singleton is read.
            return AgreementGroupTable.Instance;
        }
    }
}
