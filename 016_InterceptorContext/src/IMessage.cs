/*
 * Fields of an intercepted message. The recipient strings hold joined address lists, which
 * MessageExtensions turns into arrays. From has no setter.
 */
using System;

namespace InterceptorContext
{
	/// <summary>
	/// Message properties.
	/// </summary>
	public interface IMessage
	{
		string Subject { get; set; }
		string From { get; }
		string SentRepresentingEmailAddress { get; set; }
		string To { get; set; }
		string Cc { get; set; }
		string AllRecipientEmailAddresses { get; set; }
		long Size { get; set; }
		string ServerName { get; set; }
		DateTime? SubmitTime { get; set; }
		DateTime? DeliveryTime { get; set; }
    }
}
