using System;

namespace N0.N1.N12
{
	/// <summary>
	/// Serializable so it can return across the remoting boundary.
	/// </summary>
	[Serializable]
	public class SendMailResult
	{
		public DateTime SentTime;
		public string Error;
	}
}
