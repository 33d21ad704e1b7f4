using BusinessRules.Scanning;
using BusinessRules.Scanning.Logging;
using Enterprise.Common;
using Enterprise.Common.Logging;
using AntivirusScannerResult = BusinessRules.Antivirus.AntivirusScannerService.AntivirusScannerService.AntivirusScannerResult;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// The scanning logger of the mailbox protection: the format also gets the name of the scanned
	/// file.
	/// </summary>
	/// <remarks>
	/// The format gets the sender {0}, the recipients {1}, the subject {2}, the file name {3}, the
	/// verdict {4} and the action {5}.
	/// </remarks>
	public class VsapiScanningLogger : TransportScanningLogger<VsapiMessage, AntivirusScannerResult>
	{
		public VsapiScanningLogger(IComponentLogger<ScanningLoggerEvents> logger, string componentName, ICurrentTimeProvider currentTimeProvider, ICsvDataLogger<ScanningLoggerMessage> csvLogger, string messageFormat)
			: base(logger, componentName, currentTimeProvider, csvLogger, messageFormat)
		{
		}

		protected override object[] GetMessageFormatArguments(IMessageScanContext<VsapiMessage, AntivirusScannerResult> messageScanContext, string verdict, string action)
		{
			var message = messageScanContext.Message;
			return new object[] { message.From, message.AllRecipientEmailAddresses, message.Subject, message.FileName, verdict, action };
		}
	}
}
