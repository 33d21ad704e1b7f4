using Enterprise.Common;
using Enterprise.Common.Utilities;
using InterceptorContext;

namespace BusinessRules.Scanning.Transport
{
	/// <summary>
	/// Creates the header that tells what the interceptor did with the message; its value is the
	/// description of the status.
	/// </summary>
	public class InterceptorStatusHeaderFactory
	{
		private readonly string _headerName;

		public InterceptorStatusHeaderFactory(string headerName)
		{
			_headerName = Guard.GetNotEmpty(headerName, "headerName");
		}

		public MessageHeader Create(InterceptorStatus status)
		{
			return new MessageHeader { Name = _headerName, Value = EnumDescription.TryGet(status) };
		}
	}
}
