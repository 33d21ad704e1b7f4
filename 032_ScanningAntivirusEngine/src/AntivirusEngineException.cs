using Scanning.Antivirus.Engine.Interop;

using System;
using System.Runtime.Serialization;

namespace Scanning.Antivirus.Engine
{
	[Serializable]
	public class AntivirusEngineException : Exception
	{
		public AntivirusEngineException() { }
		public AntivirusEngineException(NativeErrorCode errorCode)
		{
			ErrorCode = errorCode;
			// HResult takes the native code unchanged, so callers can match it without unwrapping.
			HResult = (int)errorCode;
		}
		public AntivirusEngineException(int rawErrorCode)
		{
			// A raw code with no known enum value is marked as UnknownError, which makes Message
			// quote the raw number.
			ErrorCode = NativeErrorCode.UnknownError;
			HResult = rawErrorCode;
		}
		public AntivirusEngineException(string message) : base(message) { }

		public AntivirusEngineException(string message, NativeErrorCode errorCode) : base(message)
		{
			ErrorCode = errorCode;
			HResult = (int)errorCode;
		}

		public AntivirusEngineException(string message, Exception innerException) : base(message, innerException) { }

		public AntivirusEngineException(string message, NativeErrorCode errorCode, Exception innerException) : base(message, innerException)
		{
			ErrorCode = errorCode;
			HResult = (int)errorCode;
		}

		protected AntivirusEngineException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public NativeErrorCode ErrorCode { get; private set; }

		public override string Message
		{
			get
			{
				// UnknownError always gets the generic text that shows HResult, even when a message
				// was passed to the constructor.
				if (ErrorCode == NativeErrorCode.UnknownError)
				{
					return "The Anti-Virus Engine returned error code " + HResult + ".";
				}
				return base.Message;
			}
		}
	}
}
