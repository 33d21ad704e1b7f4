using BusinessRules.Scanning;
using Enterprise.Notifications;
using Enterprise.Notifications.Notifiers;
using AntivirusScannerResult = BusinessRules.Antivirus.AntivirusScannerService.AntivirusScannerService.AntivirusScannerResult;

namespace BusinessRules.Antivirus.Notification
{
	/// <summary>
	/// The notification of one audience (administrator, sender or recipients) about a processed
	/// message: its template and the values of the template's entities.
	/// </summary>
	public interface IAntivirusNotificationBuilder<in TMessage>
	{
		EmailTemplate EmailTemplate { get; }

		IEntityValueProvider CreateValueProvider(IMessageScanContext<TMessage, AntivirusScannerResult> messageScanContext);
	}
}
