using System;

namespace BusinessRules.Scanning.Logging
{
	/// <summary>
	/// Writes one entry for each processed message.
	/// </summary>
	public interface IScanningLogger<in TMessage, TScanResult>
	{
		/// <param name="messageScanContext">The scanned message.</param>
		/// <param name="databaseDate">The release time of the engine's database.</param>
		/// <param name="verdict">The scan verdict as text.</param>
		void WriteMessageProcessed(IMessageScanContext<TMessage, TScanResult> messageScanContext, DateTime databaseDate, string verdict);
	}
}
