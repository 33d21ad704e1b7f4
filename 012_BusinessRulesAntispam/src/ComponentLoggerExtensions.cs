/*
 * Adds Write overloads to IComponentLogger. An exception is logged at Error severity as its full
 * ToString text. An envelope or scan result is logged at Debug severity with the subject quoted
 * and the object's text on a new tab-indented line.
 */
using System;
using Enterprise.Common.Logging;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam;

namespace BusinessRules.Antispam
{
	internal static class ComponentLoggerExtensions
	{
		private const string Indent = "\t";
		private static readonly string NewLineAndIndent = Environment.NewLine + Indent;

		public static void Write(this IComponentLogger logger, Exception exception)
		{
			// A null exception makes the ToString call throw NullReferenceException.
			logger.Write(EventSeverity.Error, exception.ToString());
		}

		public static void Write(this IComponentLogger logger, Envelope envelope, string subject)
		{
			// Format index 0 is the line break. With subject "Hi" the text reads "envelope created
			// for 'Hi':", then a new line starting with a tab and the envelope's text.
			string message = string.Format("envelope created for '{1}':{0}{2}", NewLineAndIndent, subject, envelope);
			logger.Write(EventSeverity.Debug, message);
		}

		public static void Write(this IComponentLogger logger, AntispamScanResult antispamScanResult, string subject)
		{
			string message = string.Format("antispam scan result for '{1}': {0}{2}", NewLineAndIndent, subject, antispamScanResult);
			logger.Write(EventSeverity.Debug, message);
		}
	}
}
