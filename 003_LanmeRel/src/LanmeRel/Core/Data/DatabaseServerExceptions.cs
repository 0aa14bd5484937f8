/*
 * Two exceptions wrap a lower-level exception with a fixed resource text, one for a paused and one
 * for a stopped database server, and keep the original as InnerException.
 */
using LanmeRel.Core.Resources;

namespace LanmeRel.Core.Data
{
	[System.Serializable]
	public class DatabaseServerPausedException : System.Exception
	{
		public DatabaseServerPausedException(System.Exception innerException)
			: base(CoreTexts.DatabaseServerIsPaused, innerException)
		{
		}
	}

	[System.Serializable]
	public class DatabaseServerStoppedException : System.Exception
	{
		public DatabaseServerStoppedException(System.Exception innerException)
			: base(CoreTexts.DatabaseServerIsStopped, innerException)
		{
		}
	}
}
