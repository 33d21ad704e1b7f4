using Enterprise.Statistics;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// A preprocess filter that records each message it skips in the statistics.
	/// </summary>
	public abstract class StatisticsAwareFilter<TMessage, TStatisticsSchema> : PreprocessFilter<TMessage>
	{
		public IComponentDataSink StatisticsDataSink { get; set; }

		public override bool IsMessageSkipped(TMessage message)
		{
			if (!base.IsMessageSkipped(message))
			{
				return false;
			}

			StatisticsDataSink.PutData(GetStatisticsSchema(message));
			return true;
		}

		protected abstract TStatisticsSchema GetStatisticsSchema(TMessage message);
	}
}
