using System;
using System.Runtime.Serialization;


namespace Enterprise.Common
{
	
	/// <summary>
	/// This is the exception that is used to notify programmers
	/// what invariant has been broken.
	/// </summary>
	/// <remarks>
	/// This exception must never be thrown in code unless violated invariant is
	/// unhandleable problem (no attempt to indicate that invariant is broken can
	/// be done so).
	/// </remarks>
	[Serializable]
	public class InvariantViolationException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InvariantViolationException"/> class.
		/// </summary>
		public InvariantViolationException()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="InvariantViolationException"/> class.
		/// </summary>
		/// <param name="message">
		/// The exception message.
		/// </param>
		public InvariantViolationException(string message) : base(message)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="InvariantViolationException"/> class.
		/// </summary>
		/// <param name="message">The exception message.</param>
		/// <param name="inner">Inner exception.</param>
		public InvariantViolationException(string message, Exception inner) : base(message, inner)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="InvariantViolationException"/> class.
		/// </summary>
		/// <param name="info">
		/// The data for serializing or deserializing the object.
		/// </param>
		/// <param name="context">
		/// The source and destination of the serialized stream associated with the object.
		/// </param>
		protected InvariantViolationException(SerializationInfo info, StreamingContext context) : base(info, context)
		{ }

	}

}
