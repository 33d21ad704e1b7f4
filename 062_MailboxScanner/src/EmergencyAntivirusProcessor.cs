/*
 * Declares a COM-visible processor interface with a fixed GUID and an IUnknown layout. The
 * processor class has an empty body, so it gets its behaviour from EmergencyMessageProcessor.
 */
using System.Runtime.InteropServices;
using InterceptorContext;

namespace Mailbox.Scanner
{
    [Guid("6C7B6DA0-AED2-4E31-BB03-FA577BC1E2F4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IAntivirusVsapiProcessor : IMessageProcessor
    {
        ProcessResult Process(MessageContext context);
        PreprocessResult Preprocess(MessagePropertySet messageProperties);
    }

	public class EmergencyAntivirusProcessor : EmergencyMessageProcessor, IAntivirusVsapiProcessor
	{}
}
