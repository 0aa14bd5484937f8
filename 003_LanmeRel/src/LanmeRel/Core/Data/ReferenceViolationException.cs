using System;

namespace LanmeRel.Core.Data
{
	/// <summary>
	/// A write broke a reference (foreign key) between tables.
	/// </summary>
	[Serializable]
	public class ReferenceViolationException : Exception
	{
		public ReferenceViolationException(Exception innerException) : base(innerException.Message, innerException)
		{
		}

		public ReferenceViolationException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// An update found no row with the key it was given.
	/// </summary>
	[Serializable]
	public class RowNotFoundException : Exception
	{
		public RowNotFoundException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// A write gave a second row the value of a primary or unique key.
	/// </summary>
	[Serializable]
	public class UniqueViolationException : Exception
	{
		public UniqueViolationException(Exception innerException) : base(innerException.Message, innerException)
		{
		}

		public UniqueViolationException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
