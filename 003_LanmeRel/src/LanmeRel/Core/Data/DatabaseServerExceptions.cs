using LanmeRel.Core.Resources;

namespace LanmeRel.Core.Data
{
	/// <summary>
	/// Both exceptions keep the underlying error as InnerException and take their message text from
	/// CoreTexts.
	/// </summary>
	[System.Serializable]
	public class DatabaseServerIsPausedException : System.Exception
	{
		public DatabaseServerIsPausedException(System.Exception innerException)
			: base(CoreTexts.DatabaseServerIsPaused, innerException)
		{
		}
	}

	[System.Serializable]
	public class DatabaseServerIsStoppedException : System.Exception
	{
		public DatabaseServerIsStoppedException(System.Exception innerException)
			: base(CoreTexts.DatabaseServerIsStopped, innerException)
		{
		}
	}
}
