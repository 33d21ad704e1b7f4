/*
 * Takes a message, its source and stored content, and acts on them.
 */
namespace InterceptorContext
{
	public interface IMessageHandler
	{
		void HandleMessage(IMessage message, IMessageSource source, IStoredMessageContent content);
	}
}
