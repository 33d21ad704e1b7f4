/*
 * Contract for a text sink that writes a message with or without a line break.
 */
namespace Enterprise.Notifications.Notifiers
{
	public interface ILogWriter
	{
		void Write(string message);

		void WriteLine(string message);
	}
}
