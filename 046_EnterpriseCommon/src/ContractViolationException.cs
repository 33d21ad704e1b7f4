using System;
using System.Runtime.Serialization;

namespace Enterprise.Common
{
	/// <summary>
	/// Thrown when a collaborator breaks its contract, e.g. a factory or delegate returns null
	/// where a value was promised.
	/// </summary>
	[Serializable]
	public class ContractViolationException : Exception
	{
		public ContractViolationException(string message) : base(message)
		{
		}

		protected ContractViolationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
