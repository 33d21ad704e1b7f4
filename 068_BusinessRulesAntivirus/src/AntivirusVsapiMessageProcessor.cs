using BusinessRules.Scanning;
using Enterprise.Common.Logging;
using Enterprise.Common.XmlSerialization;
using Mailbox.Scanner;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The antivirus processor the mailbox scanner calls (object antivirusVsapiProcessor); the
	/// container supplies the core processor.
	/// </summary>
	public abstract class AntivirusVsapiMessageProcessor : MessageProcessor<VsapiMessage>, IAntivirusVsapiProcessor
	{
		protected AntivirusVsapiMessageProcessor(IXmlSerializerProvider xmlSerializerProvider, IComponentLogger<MessageProcessorEvents> logger)
			: base(xmlSerializerProvider, logger)
		{
		}
	}
}
