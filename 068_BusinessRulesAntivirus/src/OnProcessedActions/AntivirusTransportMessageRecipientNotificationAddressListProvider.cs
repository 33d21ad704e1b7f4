using System.Collections.Generic;
using Enterprise.Common.Mailing;
using Transport.Antivirus.Interfaces;

namespace BusinessRules.Antivirus.OnProcessedActions
{
	/// <summary>
	/// A transport message notifies every recipient it was sent to.
	/// </summary>
	public class AntivirusTransportMessageRecipientNotificationAddressListProvider : IMessageRecipientNotificationAddressListProvider<AntivirusTransportMessage>
	{
		public IEnumerable<string> GetAddresses(AntivirusTransportMessage message)
		{
			return EmailHelper.SplitRecipients(message.AllRecipientEmailAddresses ?? string.Empty);
		}
	}
}
