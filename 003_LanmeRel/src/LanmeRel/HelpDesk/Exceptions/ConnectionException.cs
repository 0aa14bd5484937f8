/*
 * Exception type for connection failures, whose constructors forward the message and inner
 * exception unchanged to System.Exception.
 */
using System;

namespace LanmeRel.HelpDesk.Exceptions
{
	[Serializable]
	public class ConnectionException : System.Exception 
	{
		/// <summary>
		/// Wraps a caught cause without adding message text.
		/// </summary>
		public ConnectionException(System.Exception innerException) : base("", innerException)
		{
		}

        public ConnectionException(String message) : base(message)
		{
		}

		public ConnectionException(String message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
