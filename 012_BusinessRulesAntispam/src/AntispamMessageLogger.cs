/*
 * Wraps another IAntispamLogger so that each written message is followed, on a new line, by a
 * localized line naming the sender, recipients and subject of the message being processed. Those
 * three values are fixed when the wrapper is built, and the log level passes through unchanged.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Exchange.Scanning.Antispam;
using Exchange.Scanning.Antispam.Interfaces;

namespace BusinessRules.Antispam
{
	internal class AntispamMessageLogger : IAntispamLogger
	{
		public AntispamMessageLogger(IAntispamLogger wrappedLogger, string from, string to, string subject, IResourceProvider resourceProvider)
		{
			_wrappedLogger = Guard.GetNotNull(wrappedLogger, "wrappedLogger");
			_from = from;
			_to = to;
			_subject = subject;
			_resourceProvider = Guard.GetNotNull(resourceProvider, "resourceProvider");
		}

		public void Write(LogLevel level, string message)
		{
			// The localized template is fetched on each Write, and its placeholders are filled
			// with from, to and subject in that order. Null values format as empty text.
			_wrappedLogger.Write(level, message + string.Format(Environment.NewLine + ResourcesStringsResourceProviderHelper.GetString_Service_BusinessRules_Antispam_ProcessingMessage(_resourceProvider), _from, _to, _subject));
		}

		private readonly IAntispamLogger _wrappedLogger;
		private readonly string _from;
		private readonly string _to;
		private readonly string _subject;
		private readonly IResourceProvider _resourceProvider;		
	}
}
