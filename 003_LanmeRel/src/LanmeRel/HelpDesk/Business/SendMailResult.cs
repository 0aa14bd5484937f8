/*
 * Serializable carrier for the sent time and error text that SendMail returns.
 */
using System;

namespace LanmeRel.HelpDesk.Business
{
	[Serializable]
	public class SendMailResult
	{
		public DateTime SentTime;
		public string Error;
	}
}
