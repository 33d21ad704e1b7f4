/*
 * Binds the generic MessageProcessor to AntispamMessage and exposes it under both the antispam and
 * interceptor processor interfaces. Serializer provider and logger pass straight to the base.
 */
using Enterprise.Common.Logging;
using Enterprise.Common.XmlSerialization;
using Exchange.Scanning.Antispam.Interfaces;
using InterceptorContext;
using Scanning.Antispam;
using BusinessRules.Scanning;

namespace BusinessRules.Antispam
{
	public abstract class AntispamMessageProcessor : MessageProcessor<AntispamMessage>, IAntispamMessageProcessor, InterceptorContext.IMessageProcessor
	{
		protected AntispamMessageProcessor(IXmlSerializerProvider xmlSerializerProvider, IComponentLogger<MessageProcessorEvents> logger)
			:base(xmlSerializerProvider, logger)
		{
		}
	}
}
