using System;

namespace LanmeRel.HelpDesk.Asterisk
{
	/// <summary>
	/// The Asterisk server paused or unpaused the agent's queue member.
	/// </summary>
	public class QueueMemberPausedEventArgs : EventArgs
	{
		private bool paused;

		public QueueMemberPausedEventArgs(bool paused)
		{
			this.paused = paused;
		}

		/// <summary>
		/// True when the member is paused (the agent takes no calls).
		/// </summary>
		public bool Paused
		{
			get { return paused; }
		}
	}
}
