/*
 * Literal sequences the tokenizer treats specially: the platform line break and a doubled quote.
 */
using System;

namespace Enterprise.Notifications.Transformation
{
	internal static class Constants
	{
		public static readonly string NewLine = Environment.NewLine;
		public static readonly string Quotes = "\"\"";
	}
}
