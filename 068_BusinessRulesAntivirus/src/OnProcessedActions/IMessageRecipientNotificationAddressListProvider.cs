using System.Collections.Generic;

namespace BusinessRules.Antivirus.OnProcessedActions
{
	/// <summary>
	/// The addresses that get the recipients' notification about a processed message.
	/// </summary>
	public interface IMessageRecipientNotificationAddressListProvider<in TMessage>
	{
		IEnumerable<string> GetAddresses(TMessage message);
	}
}
