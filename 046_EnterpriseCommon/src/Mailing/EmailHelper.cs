/*
 * Converts between one delimited recipient string and an array of addresses. Splitting drops empty
 * pieces and trims each address. Joining skips null or whitespace-only entries, keeps the
 * remaining entries exactly as given, and puts EmailConstants.EmailSeparatorString between them.
 */
using System;
using System.Linq;
using Enterprise.Common.Collections;

namespace Enterprise.Common.Mailing
{
	public static class EmailHelper
	{
		public static string[] SplitRecipients(string recipients)
		{
			return SplitRecipients(recipients, new[] { ';' });
		}

		public static string[] SplitRecipients (string recipients, params char[] delimiters)
		{
			AdvancedGuard.CheckValuesNotNull(new {recipients});

			// Empty pieces are removed before trimming, so whitespace-only pieces survive as empty
			// strings: "a@x; ;b@y" yields "a@x", "" and "b@y".
			return recipients
				.Split(delimiters, StringSplitOptions.RemoveEmptyEntries)
				.Select(recipient => recipient.Trim())
				.ToArray();
		}

		public static string JoinRecipients (params string[] recipients)
		{
			AdvancedGuard.CheckValuesNotNull(new {recipients});

			var joinResult = recipients
				.Select(rawRecipient =>
					new { recipient = rawRecipient, trimmedRecipient = (rawRecipient ?? String.Empty).Trim() })
				.Where(a => !String.IsNullOrEmpty(a.trimmedRecipient))
				.Select(a => a.recipient)
				.JoinToString(EmailConstants.EmailSeparatorString);
			return joinResult;
		}
	}
}
