/*
 * Describes one statistics row per server and verdict pair. The two Key properties identify the
 * row, Count is a counter and Size an accumulator.
 */
using System;
using Enterprise.Statistics;
using Statistics.Reports;

namespace BusinessRules.Antispam.Statistics
{
	[Serializable]
	[StatisticsComponent]
	public class AntispamStatisticsSchema
	{
		[Key]
		public string ServerIdentifier { get; set; }

		[Key]
		public AntispamStatisticsVerdict Verdict { get; set; }

		[Counter]
		public ulong Count { get; set; }

		[Accumulator]
		public ulong Size { get; set; }
	}
}
