/*
 * Exception type for data access failures, passing any given message and inner exception straight
 * to System.Exception.
 */
using System;

namespace LanmeRel.HelpDesk.Exceptions
{
	[Serializable]
	public class DataAccessException : System.Exception 
	{
		/// <summary>
		/// Keeps the caught cause as InnerException with no message of its own.
		/// </summary>
		public DataAccessException(System.Exception innerException) : base("", innerException)
		{
		}

		public DataAccessException(String message) : base(message)
		{
		}

		public DataAccessException(String message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
