using System.Runtime.InteropServices;
using InterceptorContext;

namespace Transport.Antivirus.Interfaces
{
	/// <summary>
	/// The antivirus message processor the transport interceptor calls.
	/// </summary>
	[ComVisible(true), Guid("5C2A9E61-0B7D-4F43-9D1E-7A3B6C8E2F14")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAntivirusTransportProcessor : IMessageProcessor
	{
		/// <summary>
		/// Processes the message whose content is stored under the context's id.
		/// </summary>
		ProcessResult Process(MessageContext context);

		/// <summary>
		/// Decides from the properties alone whether the message needs processing.
		/// </summary>
		PreprocessResult Preprocess(MessagePropertySet messageProperties);
	}
}
