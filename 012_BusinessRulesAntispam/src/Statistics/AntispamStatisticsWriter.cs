/*
 * Turns each scanned message into an antispam statistics record and hands it to a component data
 * sink. The schema factory builds the record from the engine's verdict and the message size, so
 * this writer only links the scan context to the sink.
 */
using BusinessRules.Scanning;
using Enterprise.Statistics;
using Scanning.Antispam;
using Enterprise.Common;
using InterceptorContext;

namespace BusinessRules.Antispam.Statistics
{
	/// <summary>
	/// This class can write antispam statistics data into a statistics data sink.
	/// </summary>
	public class AntispamStatisticsWriter : IAntispamStatisticsWriter
	{
		private readonly IComponentDataSink _statisticsDataSink;
		private readonly IAntispamStatisticsSchemaItemFactory _antispamStatisticsSchemaItemFactory;

		public AntispamStatisticsWriter(IComponentDataSink statisticsDataSink, IAntispamStatisticsSchemaItemFactory antispamStatisticsSchemaItemFactory)
		{
			AdvancedGuard.CheckValuesNotNull(statisticsDataSink, antispamStatisticsSchemaItemFactory);
			_statisticsDataSink = statisticsDataSink;
			_antispamStatisticsSchemaItemFactory = antispamStatisticsSchemaItemFactory;
		}

		public void WriteStatisticsForScannedMessage(IMessageScanContext<IAntispamMessage, AntispamScanResult> messageScanContext)
		{
            // Uses EngineResult.Status regardless of the timeout flag, unlike the processor's
            // counters, which file timed-out scans separately.
            _statisticsDataSink.PutData(_antispamStatisticsSchemaItemFactory.CreateAntispamStatisticsSchemaItem(messageScanContext.ScanResult.EngineResult.Status, (ulong)messageScanContext.Message.Size));
		}
	}
}
