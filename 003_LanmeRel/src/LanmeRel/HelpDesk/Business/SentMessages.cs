using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Collection of SentMessage entities.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("SentMessages", "7CD071FC-A350-49fa-9361-CDDD71D659F9")]
    public class SentMessages : LanmeRel.Core.Business.PersistentObjects<SentMessage>
    {
        /// <summary>
        /// Initializes a new instance of the collection class.
        /// </summary>
        /// <param name="application">Current application</param>
        public SentMessages(LanmeRel.Core.Business.BusinessApplication application)
            : base(application)
        {
        }

        /// <summary>
        /// Creates a new persistent object for internal use within the Fill() method.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <returns>New persistent object</returns>
        protected override SentMessage GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row)
        {
            // Loaded messages take the row constructor, so they keep their stored priority and
            // send time.
            return new SentMessage(Application, row);
        }

        /// <summary>
        /// Returns 'Sent_Message' database table.
        /// </summary>
        /// <returns>'Sent_Message' database table</returns>
        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            return THdSentMessage.Instance;
        }
    }
}
