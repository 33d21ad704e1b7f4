using BusinessRules.Scanning;
using Scanning.Antispam;

namespace BusinessRules.Antispam.Statistics
{
	/// <summary>
	/// This interface desribes a statistics writer.
	/// </summary>
	public interface IAntispamStatisticsWriter
	{
		/// <summary>
		/// Writes one statistics entry per scanned message, using its engine status and size in
		/// bytes.
		/// </summary>
		void WriteStatisticsForScannedMessage(IMessageScanContext<IAntispamMessage, AntispamScanResult> messageScanContext);
	}
}
