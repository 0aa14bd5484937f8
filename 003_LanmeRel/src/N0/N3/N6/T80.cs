using System;

namespace N0.N3.N6
{
	/// <summary>
	/// A write broke a reference (foreign key) between tables.
	/// </summary>
	[Serializable]
	public class T80 : Exception
	{
		public T80(Exception innerException) : base(innerException.Message, innerException)
		{
		}

		public T80(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// An update found no row with the key it was given.
	/// </summary>
	[Serializable]
	public class T83 : Exception
	{
		public T83(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// A write gave a second row the value of a primary or unique key.
	/// </summary>
	[Serializable]
	public class T84 : Exception
	{
		public T84(Exception innerException) : base(innerException.Message, innerException)
		{
		}

		public T84(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
