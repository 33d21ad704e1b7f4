/*
 * Sealed, serializable exception with the four usual constructors, each passing its arguments
 * straight to Exception; it adds no members of its own.
 */
using System;
using System.Runtime.Serialization;

namespace Enterprise.Common
{
	[Serializable]
	public sealed class HumanReadableException : Exception
	{
		public HumanReadableException()
		{
		}

		public HumanReadableException(String message)
			: base(message)
		{
		}

		public HumanReadableException(String message, Exception innerException)
			: base(message, innerException)
		{
		}

		public HumanReadableException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
