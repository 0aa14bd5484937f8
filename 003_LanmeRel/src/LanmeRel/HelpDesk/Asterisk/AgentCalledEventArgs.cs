using System;

namespace LanmeRel.HelpDesk.Asterisk
{
	/// <summary>
	/// The Asterisk server rings the agent with a call from a queue.
	/// </summary>
	public class AgentCalledEventArgs : EventArgs
	{
		private string callerIdNum;

		public AgentCalledEventArgs(string callerIdNum)
		{
			this.callerIdNum = callerIdNum;
		}

		/// <summary>
		/// The calling number, as the server sends it.
		/// </summary>
		public string CallerIdNum
		{
			get { return callerIdNum; }
		}
	}
}
