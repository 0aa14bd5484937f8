/*
 * Exception type for service errors; all three constructors hand their message and inner exception
 * directly to System.Exception.
 */
using System;

namespace LanmeRel.HelpDesk.Exceptions
{
    [Serializable]
    public class ServiceException : System.Exception
    {
        public ServiceException(String message): base(message)
        {
        }

        /// <summary>
        /// Wraps a cause without a message of its own.
        /// </summary>
        public ServiceException(System.Exception innerException) : base("", innerException)
        {
        }

        public ServiceException(String message, System.Exception innerException): base(message, innerException)
        {
        }
    }
}
