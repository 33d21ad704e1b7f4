using System.Collections.Generic;

namespace BusinessRules.Antivirus.OnProcessedActions
{
	/// <summary>
	/// An item of a mailbox notifies the mailbox that received it.
	/// </summary>
	public class VsapiMessageRecipientNotificationAddressListProvider : IMessageRecipientNotificationAddressListProvider<VsapiMessage>
	{
		public IEnumerable<string> GetAddresses(VsapiMessage message)
		{
			return string.IsNullOrEmpty(message.ReceivedByEmailAddress) ? new string[0] : new[] { message.ReceivedByEmailAddress };
		}
	}
}
