/*
 * Builds one statistics row per scanned message. The row is stamped with the host name given at
 * construction, the KasStatus is mapped onto the coarser AntispamStatisticsVerdict, and the
 * message size is stored as Size. Count is not set here, so it stays at zero.
 */
using Exchange.Scanning.Antispam.Interfaces;
using Statistics.Reports;

namespace BusinessRules.Antispam.Statistics
{
	public class AntispamStatisticsSchemaItemFactory : IAntispamStatisticsSchemaItemFactory
	{
		private readonly string _serverHostName;

		public AntispamStatisticsSchemaItemFactory(string serverHostName)
		{
			// No check is made, so a null host name is stored as given.
			_serverHostName = serverHostName;
		}

		public AntispamStatisticsSchema CreateAntispamStatisticsSchemaItem(KasStatus verdict, ulong messageSize)
		{
			return new AntispamStatisticsSchema()
					{
						ServerIdentifier = _serverHostName,
						Verdict = GetStatisticsVerdict(verdict),
						Size = messageSize
					};
		}

		/// <summary>
		/// The statistics server, its format (Statistics\AntispamStatisticsMetadata.xml) and the
		/// reports count the verdicts of AntispamStatisticsVerdict; a status outside them, or a message
		/// passed unscanned, counts as unscanned.
		/// </summary>
		private static AntispamStatisticsVerdict GetStatisticsVerdict(KasStatus status)
		{
			// For example, Phish maps to Spam, Gray to ProbableSpam and FormalPropagating to
			// Formal. Pass, Unverdicted, TimedOut and the error statuses all reach the default
			// branch.
			switch (status)
			{
				case KasStatus.Clean: return AntispamStatisticsVerdict.Clean;
				case KasStatus.Spam: case KasStatus.Phish: return AntispamStatisticsVerdict.Spam;
				case KasStatus.ProbableSpam: case KasStatus.Gray: return AntispamStatisticsVerdict.ProbableSpam;
				case KasStatus.Formal: case KasStatus.FormalPropagating: return AntispamStatisticsVerdict.Formal;
				case KasStatus.Blacklisted: return AntispamStatisticsVerdict.Blacklisted;
				default: return AntispamStatisticsVerdict.UnscannedDueToAdditionalAntispamRules;
			}
		}
	}
}
