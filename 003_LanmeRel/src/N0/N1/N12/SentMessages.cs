using THdSentMessage = LanmeRel.HelpDesk.Data.THdSentMessage;
using N0.N1.N13;

namespace N0.N1.N12
{
    /// <summary>
    /// Collection of SentMessage entities.
    /// </summary>
    [N0.N3.N5.BusinessType("SentMessages", "7CD071FC-A350-49fa-9361-CDDD71D659F9")]
    public class SentMessages : N0.N3.N5.PersistentObjects<SentMessage>
    {
        /// <summary>
        /// Initializes a new instance of the collection class.
        /// </summary>
        /// <param name="application">Current application</param>
        public SentMessages(N0.N3.N5.BusinessApplication application)
            : base(application)
        {
        }

        /// <summary>
        /// Creates a new persistent object for internal use within the Fill() method.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <returns>New persistent object</returns>
        protected override SentMessage GetNewPersistentObject(N0.N3.N6.DaoRow row)
        {
            // Loaded messages take the row constructor, so they keep their stored priority and
            // send time.
            return new SentMessage(Application, row);
        }

        /// <summary>
        /// Returns 'Sent_Message' database table.
        /// </summary>
        /// <returns>'Sent_Message' database table</returns>
        protected override N0.N3.N6.MapTable GetTable()
        {
            return THdSentMessage.Instance;
        }
    }
}
