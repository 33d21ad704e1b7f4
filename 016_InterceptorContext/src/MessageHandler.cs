/*
 * Handles one intercepted message. It snapshots the message's public properties and asks the
 * subclass's processor to preprocess them, then to process them if needed. It then blocks or
 * deletes the message, or writes modified properties back, and finally logs a formatted line.
 * Subclasses supply the processor and logger. ActionMessageFormat and every action that can come
 * back in ActionNames must be set before HandleMessage runs, since both are used without checks.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.XmlSerialization;

namespace InterceptorContext
{
	/// <summary>
	/// Reacts on intercepted content.
	/// </summary>
	public abstract class MessageHandler : IMessageHandler
	{
		private readonly IXmlSerializerProvider _xmlSerializerProvider;

		/// <summary>
		/// Starts empty and is filled by callers through ActionNames; a missing action makes the
		/// lookup in HandleMessage throw KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<FilterAction, string> _actionNames =
			new Dictionary<FilterAction, string>();

		/// <summary>
		/// Covers all three actions; the aliases in FilterAction share these values, so they
		/// resolve to the same events.
		/// </summary>
		private readonly Dictionary<FilterAction, MessageHandlerLoggerEvents> _loggerEvents =
			new Dictionary<FilterAction, MessageHandlerLoggerEvents>
			{
				{ FilterAction.Pass,   MessageHandlerLoggerEvents.PassActionApplied },
				{ FilterAction.Block,  MessageHandlerLoggerEvents.BlockActionApplied },
				{ FilterAction.Delete, MessageHandlerLoggerEvents.DeleteActionApplied }
			};

		protected MessageHandler(IXmlSerializerProvider xmlSerializerProvider)
		{
			AdvancedGuard.CheckValuesNotNull(xmlSerializerProvider);
			_xmlSerializerProvider = xmlSerializerProvider;
		}

		/// <summary>
		/// Format arguments: {0} action name, {1} subject, {2} From, {3}
		/// AllRecipientEmailAddresses.
		/// </summary>
		public string ActionMessageFormat { get; set; }

		public Dictionary<FilterAction, string> ActionNames { get { return _actionNames; } }

		public void HandleMessage(IMessage message, IMessageSource source, IStoredMessageContent content)
		{
			AdvancedGuard.CheckValuesNotNull(message, source, content);
			// The subject is read before processing because ActOnMessage may overwrite it; the log
			// shows the original subject, while From and recipients are read afterwards.
			var subject = message.Subject;
			var resultCore = Process(new MessagePropertySet(message, _xmlSerializerProvider), content);
			ActOnMessage(message, source, resultCore);
			var handlerInfo = string.Format(
				ActionMessageFormat,
				ActionNames[resultCore.Action],
				subject, 
				message.From, 
				message.AllRecipientEmailAddresses
			);
			// A null logger raises ContractViolationException, but only after the action has
			// already been applied to the message.
			Guard.GetNotNull(
				GetLogger(),
				() => new ContractViolationException("GetLogger() should return non-null value.")
			)
			.Write(handlerInfo, _loggerEvents[resultCore.Action]);
		}

		/// <summary>
		/// Returns the preprocess result when no processing is needed. Otherwise it runs Process
		/// with the content Id and calls content.Update only when UpdateContent is set.
		/// </summary>
		private ResultCore Process(MessagePropertySet properties, IStoredMessageContent content)
		{
			var processor = Guard.GetNotNull(
				GetProcessor(),
				() => new ContractViolationException("GetProcessor() should return non-null value.")
			);

			var preprocessResult = processor.Preprocess(properties);

			if (!preprocessResult.IsProcessNeeded)
			{
				return preprocessResult.ResultCore;
			}

			var messageContext = new MessageContext
			{
				ContentId = content.Id,
				Properties = properties
			};

			var processResult = processor.Process(messageContext);

			if (processResult.UpdateContent)
			{
				content.Update();
			}

			return processResult.ResultCore;
		}

		private void ActOnMessage(IMessage message, IMessageSource messageSource, ResultCore resultCore)
		{
			// Block and Delete act through the source and ignore ModifiedProperties. Pass, and any
			// other value, writes the modified properties back into the message.
			switch (resultCore.Action)
			{
				case FilterAction.Block:
					messageSource.Block();
					break;
				case FilterAction.Delete:
					messageSource.Delete();
					break;
				default:
					resultCore.ModifiedProperties.ApplyTo(message, _xmlSerializerProvider);
					break;
			}
		}

		protected abstract IComponentLogger<MessageHandlerLoggerEvents> GetLogger();
		protected abstract IMessageProcessor GetProcessor();
	}
}
