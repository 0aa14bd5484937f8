using PersistentClass = LanmeRel.Core.Business.BusinessType;
using PersistentApplication = LanmeRel.Core.Business.BusinessApplication;
using LanmerelApplication = LanmeRel.HelpDesk.Business.HelpDeskApplication;
using PersistentMemberRow = LanmeRel.Core.Data.DaoRow;
using PersistentTable = LanmeRel.Core.Data.MapTable;
using AgreementGroupData = LanmeRel.HelpDesk.Business.AgreementGroup;
using AgreementGroupTable = LanmeRel.HelpDesk.Data.THdAgreementGroup;
namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// AgreementGroupDataCollection defines database structure and behavior of the table AgreementGroup.
    /// </summary>
    [PersistentClass("AgreementGroups", "daee19c1-a588-473a-925d-f3516967aeb8")]
    public class AgreementGroupDataCollection : LanmeRel.Core.Business.PersistentObjects<AgreementGroupData>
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
