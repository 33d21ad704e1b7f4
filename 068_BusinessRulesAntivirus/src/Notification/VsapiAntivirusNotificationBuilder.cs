/*
 * Adds where the mailbox item lies to the base entities: the database, mailbox, folder and file
 * name, each read lazily from the message and empty when null.
 */
using System;
using System.Collections.Generic;
using BusinessRules.Scanning;
using Enterprise.Common.Localizing;
using AntivirusScannerResult = BusinessRules.Antivirus.AntivirusScannerService.AntivirusScannerService.AntivirusScannerResult;

namespace BusinessRules.Antivirus.Notification
{
	/// <summary>
	/// The notification about an item of a mailbox store: also names where the item lies.
	/// </summary>
	public class VsapiAntivirusNotificationBuilder : AntivirusNotificationBuilder<VsapiMessage>
	{
		public VsapiAntivirusNotificationBuilder(IResourceProvider resourceProvider, string subjectTemplateName, string bodyTemplateName)
			: base(resourceProvider, subjectTemplateName, bodyTemplateName)
		{
		}

		protected override IDictionary<string, Func<string>> GetEntityValues(IMessageScanContext<VsapiMessage, AntivirusScannerResult> messageScanContext)
		{
			// Dictionary.Add throws on a duplicate key, so these names must differ from every
			// entity the base defines; the base builds a new dictionary on each call, so adding to
			// it touches no shared state.
			var values = base.GetEntityValues(messageScanContext);
			var message = messageScanContext.Message;
			values.Add("DATABASE", () => message.DatabaseName ?? string.Empty);
			values.Add("MAILBOX", () => message.MailboxName ?? string.Empty);
			values.Add("FOLDER", () => message.FolderName ?? string.Empty);
			values.Add("FILE_NAME", () => message.FileName ?? string.Empty);
			return values;
		}
	}
}
