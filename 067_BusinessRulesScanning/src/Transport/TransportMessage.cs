using System;
using InterceptorContext;

namespace BusinessRules.Scanning.Transport
{
	/// <summary>
	/// The message properties the transport interceptor hands over; filled from its
	/// <see cref="MessagePropertySet"/> by name.
	/// </summary>
	public class TransportMessage : IMessage
	{
		public string Subject { get; set; }
		public string From { get; set; }
		public string SentRepresentingEmailAddress { get; set; }
		public string To { get; set; }
		public string Cc { get; set; }
		public string AllRecipientEmailAddresses { get; set; }
		public long Size { get; set; }
		public string ServerName { get; set; }
		public DateTime? SubmitTime { get; set; }
		public DateTime? DeliveryTime { get; set; }

		/// <summary>
		/// The headers the rules add to the message.
		/// </summary>
		public MessageHeader[] Headers { get; set; }
	}
}
