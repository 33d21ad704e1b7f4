using BusinessRules.Scanning;
using Enterprise.Common.Logging;
using Enterprise.Common.XmlSerialization;
using Transport.Antivirus.Interfaces;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The antivirus processor the transport interceptor calls (object antivirusTransportProcessor);
	/// the container supplies the core processor.
	/// </summary>
	public abstract class AntivirusTransportMessageProcessor : MessageProcessor<AntivirusTransportMessage>, IAntivirusTransportProcessor
	{
		protected AntivirusTransportMessageProcessor(IXmlSerializerProvider xmlSerializerProvider, IComponentLogger<MessageProcessorEvents> logger)
			: base(xmlSerializerProvider, logger)
		{
		}
	}
}
