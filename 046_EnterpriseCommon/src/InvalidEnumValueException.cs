/*
 * Exception for a value that is not valid for its enum type; it keeps the value and names both the
 * value and its type in the message.
 */
using System;
using System.Runtime.Serialization;

namespace Enterprise.Common
{
	[Serializable]
	public sealed class InvalidEnumValueException : Exception
	{
		private InvalidEnumValueException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public InvalidEnumValueException(Object value)
			: base(String.Format("The value \"{0}\" is invalid for Enum type \"{1}\".", Guard.GetNotNull(value, "value"), value.GetType().Name))
		{
			// Null is rejected while the message is built, before GetType runs, and the enum check
			// follows once the base constructor returns.
			Guard.CheckTrue(value.GetType().IsEnum, "value");
			Value = value;
		}

		public Object Value { get; private set; }
	}
}
