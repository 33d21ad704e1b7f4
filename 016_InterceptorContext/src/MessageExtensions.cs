/*
 * Array views over the recipient strings of IMessage. Getters split the stored string with
 * EmailHelper, and setters join an array back with it.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Mailing;

namespace InterceptorContext
{
	public static class MessageExtensions
	{
		public static string[] GetTo(this IMessage message)
		{
			AdvancedGuard.CheckValuesNotNull(message);
			// A null To is split as an empty string rather than passed on as null.
			return EmailHelper.SplitRecipients(message.To ?? String.Empty);
		}

		public static void SetTo(this IMessage message, string[] to)
		{
			// Both the message and the array must be non-null; the array's items are passed to
			// EmailHelper unchecked.
			AdvancedGuard.CheckValuesNotNull(message, to);
			message.To = EmailHelper.JoinRecipients(to);
		}

		public static string[] GetCc(this IMessage message)
		{
			AdvancedGuard.CheckValuesNotNull(message);
			return EmailHelper.SplitRecipients(message.Cc ?? String.Empty);
		}

		public static void SetCc(this IMessage message, string[] cc)
		{
			AdvancedGuard.CheckValuesNotNull(message, cc);
			message.Cc = EmailHelper.JoinRecipients(cc);
		}

		public static string[] GetAllRecipientEmailAddresses(this IMessage message)
		{
			AdvancedGuard.CheckValuesNotNull(message);
			return EmailHelper.SplitRecipients(message.AllRecipientEmailAddresses ?? String.Empty);
		}

		public static void SetAllRecipientEmailAddresses(this IMessage message, string[] allRecipientEmailAddresses)
		{
			AdvancedGuard.CheckValuesNotNull(message, allRecipientEmailAddresses);
			message.AllRecipientEmailAddresses = EmailHelper.JoinRecipients(allRecipientEmailAddresses);
		}
	}
}
