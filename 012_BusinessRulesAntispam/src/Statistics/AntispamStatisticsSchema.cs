using System;
using Enterprise.Statistics;
using Exchange.Scanning.Antispam.Interfaces;

namespace BusinessRules.Antispam.Statistics
{
	/// <summary>
	/// Statistics rows are grouped by server and verdict; Count counts rows while Size sums message
	/// sizes.
	/// </summary>
	[Serializable]
	[StatisticsComponent]
	public class AntispamStatisticsSchema
	{
		[Key]
		public string ServerIdentifier { get; set; }

		[Key]
		public KasStatus Verdict { get; set; }

		[Counter]
		public ulong Count { get; set; }

		[Accumulator]
		public ulong Size { get; set; }
	}
}
