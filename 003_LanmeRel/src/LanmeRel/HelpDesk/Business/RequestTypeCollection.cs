using ContactType = LanmeRel.HelpDesk.Services.ContactType;
using LanmeRel.HelpDesk.Data;

namespace LanmeRel.HelpDesk.Business
{
    /// <summary>
    /// Collection of 'Request type' entities.
    /// </summary>
    [LanmeRel.Core.Business.BusinessType("RequestTypes", "e90f3237-8616-466c-8a9b-e3113f9b1ae5")]
    public class RequestTypeCollection : LanmeRel.Core.Business.PersistentObjects<RequestType>
    {
        /// <summary>
        /// Initializes a new instance of the collection class.
        /// </summary>
        /// <param name="application">Current application</param>
        public RequestTypeCollection(LanmeRel.Core.Business.BusinessApplication application)
            : base(application)
        {
        }        

        /// <summary>
        /// Gets the collection of the message types.
        /// </summary>
        public RequestTypeCollection MessageTypes
        {
            get
            {
                // A new, detached collection is built on each access. Changes to the result do not
                // affect this collection, and repeated calls walk all items again.
                RequestTypeCollection result = new RequestTypeCollection(Application);
                foreach (RequestType requestType in this)
                {
                    if (requestType.IsDeliveredMessage)
                    {
                        result.Add(requestType);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Creates a new persistent object for internal use within the Fill() method.
        /// </summary>
        /// <param name="row">Map for database</param>
        /// <returns>New persistent object</returns>
        protected override RequestType GetNewPersistentObject(LanmeRel.Core.Data.DaoRow row)
        {
            return new RequestType(Application, row);
        }

        /// <summary>
        /// Returns 'Request_type' database table.
        /// </summary>
        /// <returns>'Request_type' database table</returns>
        protected override LanmeRel.Core.Data.MapTable GetTable()
        {
            return THdRequestType.Instance;
        }

        /// <summary>
        /// Gets the first request type matching the specified parameter.
        /// </summary>
        /// <param name="requestBasedOn">Request type</param>
        /// <returns>Matching request type</returns>
        public RequestType GetByRequestType(ContactType requestBasedOn)
        {
            // The first match in collection order wins. A user-defined request yields any unsaved
            // item, because their Type is UserDefined.
            foreach (RequestType requestType in this)
            {
                if (requestType.Type == requestBasedOn)
                {
                    return requestType;
                }
            }

            // This returns null rather than throwing when no request type has that category, so
            // callers must check the result.
            return null;
        }
    }
}
