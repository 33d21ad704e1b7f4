using System.Runtime.InteropServices;
using InterceptorContext;

namespace BusinessRules.Antispam
{
    /// <summary>
    /// This interface represents the message processor.
    /// </summary>
    [ComVisible(true), GuidAttribute("9B7101B3-1FA6-4DD0-82A5-E5DDB04DCBDA")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAntispamMessageProcessor : IMessageProcessor
    {
        /// <summary>
        /// Processes the specified incoming message.
        /// </summary>
        /// <param name="context">The message context.</param>
        /// <returns>The result of the processing.</returns>
        ProcessResult Process(MessageContext context);

        /// <summary>
        /// Preprocesses the specified incoming message.
        /// </summary>
        /// <param name="messageProperties">The message properties.</param>
        PreprocessResult Preprocess(MessagePropertySet messageProperties);        
    }
}
