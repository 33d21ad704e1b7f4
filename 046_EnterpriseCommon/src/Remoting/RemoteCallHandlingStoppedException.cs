/*
 * Serializable exception type with the standard constructors: no arguments, a message, a message
 * with an inner exception, and the protected constructor that restores the exception when it is
 * deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace Enterprise.Common.Remoting
{
	[Serializable]
	public class RemoteCallHandlingStoppedException : Exception
	{
		public RemoteCallHandlingStoppedException()
		{
		}

		public RemoteCallHandlingStoppedException(string message) : base(message)
		{
		}

		public RemoteCallHandlingStoppedException(string message, Exception inner) : base(message, inner)
		{
		}

		protected RemoteCallHandlingStoppedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
