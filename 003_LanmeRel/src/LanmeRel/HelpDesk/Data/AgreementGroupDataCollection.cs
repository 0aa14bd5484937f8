using PersistentClass = N0.N3.N5.BusinessType;
using PersistentApplication = N0.N3.N5.BusinessApplication;
using LanmerelApplication = N0.N1.N12.HelpDeskApplication;
using PersistentMemberRow = N0.N3.N6.DaoRow;
using PersistentTable = N0.N3.N6.MapTable;
using AgreementGroupData = N0.N1.N12.AgreementGroup;
using AgreementGroupTable = LanmeRel.HelpDesk.Data.THdAgreementGroup;
namespace N0.N1.N12
{
    /// <summary>
    /// AgreementGroupDataCollection defines database structure and behavior of the table AgreementGroup.
    /// </summary>
    [PersistentClass("AgreementGroups", "daee19c1-a588-473a-925d-f3516967aeb8")]
    public class AgreementGroupDataCollection : N0.N3.N5.PersistentObjects<AgreementGroupData>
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
