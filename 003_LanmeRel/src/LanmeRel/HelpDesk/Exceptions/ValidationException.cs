/*
 * Exception type for validation failures, carrying a message, an inner exception or both,
 * forwarded unchanged to System.Exception.
 */
using System;

namespace LanmeRel.HelpDesk.Exceptions
{
    [Serializable]
    public class ValidationException : System.Exception
    {
        public ValidationException(String message): base(message)
        {
        }

        /// <summary>
        /// Lets a caught error be rethrown as this type while keeping it as InnerException.
        /// </summary>
        public ValidationException(System.Exception innerException) : base("", innerException)
        {
        }

        public ValidationException(String message, System.Exception innerException): base(message, innerException)
        {
        }
    }
}
