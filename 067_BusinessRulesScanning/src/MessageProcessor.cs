using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.XmlSerialization;
using InterceptorContext;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// The message processor the mail server's interceptor calls: the message properties are
	/// applied to a new <typeparamref name="T"/>, the preprocess filters may let the message pass
	/// unscanned, otherwise the core processor decides; the properties the rules changed go back
	/// with the action.
	/// </summary>
	/// <remarks>
	/// The core processor is supplied by the container (lookup method <see cref="GetProcessor"/>).
	/// </remarks>
	public abstract class MessageProcessor<T> : IMessageProcessor
		where T : class, new()
	{
		private readonly IXmlSerializerProvider _xmlSerializerProvider;
		private readonly IComponentLogger<MessageProcessorEvents> _logger;

		protected MessageProcessor(IXmlSerializerProvider xmlSerializerProvider, IComponentLogger<MessageProcessorEvents> logger)
		{
			AdvancedGuard.CheckValuesNotNull(xmlSerializerProvider, logger);
			_xmlSerializerProvider = xmlSerializerProvider;
			_logger = logger;
			PreprocessFilters = Enumerable.Empty<PreprocessFilter<T>>();
		}

		/// <summary>
		/// Asked in order; the first filter that skips the message ends the preprocessing.
		/// </summary>
		public IEnumerable<PreprocessFilter<T>> PreprocessFilters { get; set; }

		public PreprocessResult Preprocess(MessagePropertySet messageProperties)
		{
			var message = CreateMessage(messageProperties);

			var skippingFilter = PreprocessFilters.FirstOrDefault(filter => filter.IsMessageSkipped(message));
			if (skippingFilter == null)
			{
				return new PreprocessResult { IsProcessNeeded = true, ResultCore = new ResultCore { Action = FilterAction.Pass, ModifiedProperties = MessagePropertySet.EmptySet } };
			}

			_logger.Write(skippingFilter.GetType().Name, MessageProcessorEvents.MessageSkipped);
			return new PreprocessResult
			{
				IsProcessNeeded = false,
				ResultCore = new ResultCore { Action = FilterAction.Pass, ModifiedProperties = messageProperties.ExtractChangedProperties(message, _xmlSerializerProvider) }
			};
		}

		public ProcessResult Process(MessageContext context)
		{
			var message = CreateMessage(context.Properties);
			try
			{
				bool updateContent;
				bool failed;
				var action = Guard.GetNotNull(GetProcessor(), () => new ContractViolationException("GetProcessor() should return non-null value."))
					.Process(message, context.ContentId, out updateContent, out failed);

				_logger.Write(action.ToString(), MessageProcessorEvents.MessageProcessed);
				return new ProcessResult
				{
					UpdateContent = updateContent,
					Failed = failed,
					ResultCore = new ResultCore { Action = action, ModifiedProperties = context.Properties.ExtractChangedProperties(message, _xmlSerializerProvider) }
				};
			}
			catch (Exception exception)
			{
				// The interceptor falls back to its emergency processor.
				_logger.Write(exception.ToString(), MessageProcessorEvents.ProcessingFailed);
				throw;
			}
		}

		protected abstract Processor<T> GetProcessor();

		private T CreateMessage(MessagePropertySet messageProperties)
		{
			return (T) messageProperties.ApplyTo(new T(), _xmlSerializerProvider);
		}
	}
}
