/*
 * Builds the standard antispam report table. It has one row per AntispamStatisticsVerdict value, a
 * final "unchecked" row that merges two of those verdicts, and a Total row. The total and the
 * percentages use only the verdict rows, so counts repeated in the unchecked row are not counted
 * twice. The constructor must build Entries before CalculateTotalAndPercentages reads them.
 * Equality compares the entries in order and then the total.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;
using Enterprise.Common.Helpers.FlaggedEnum;
using Enterprise.Common.Localizing;

namespace Statistics.Reports.Model
{
	public class AntispamStandardReport : StatisticsReportModelBase, IEquatable<AntispamStandardReport>
	{
		/// <summary>
		/// These values are also used as positions in the verdict row list, so each verdict's int
		/// value has to equal its row index in GetValues order.
		/// </summary>
		private static readonly int[] UncheckedVerdicts =
		{
			(int)AntispamStatisticsVerdict.UnscannedDueToAdditionalAntispamRules,
			(int)AntispamStatisticsVerdict.UnscannedDueToSizeRestrictions,
		};

		#region Constructors

		public AntispamStandardReport()
		{
		}

		public AntispamStandardReport(
			ScanResultReportStatisticsData reportStatisticsData,
			StatisticsReportModelBaseParameters baseParameters)
			: base(reportStatisticsData, baseParameters)
		{
			AdvancedGuard.CheckValuesNotNull(new { reportStatisticsData, baseParameters });

			Entries = BuildEntries();
			// This blank Total is replaced by the one that CalculateTotalAndPercentages computes.
			Total = new StandardReportEntry(Parameters.ResourceProvider, Parameters.RegionalSettingsProvider);
			CalculateTotalAndPercentages();
		}
		#endregion

		public List<StandardReportEntry> Entries
		{
			get;
			set;
		}

		public StandardReportEntry Total
		{
			get;
			set;
		}

		/// <summary>
		/// The entries without the last one, the unchecked row, which repeats two verdict rows.
		/// </summary>
		private IEnumerable<StandardReportEntry> VerdictEntries
		{
			get { return Entries.Take(Entries.Count - 1); }
		}

		#region IEquatable<AntispamStandardReport> Members

		public bool Equals(
			AntispamStandardReport other)
		{
			// A null Entries or Total on this instance is compared as an empty list or a blank
			// entry.
			return other != null
			       && (Entries ?? new List<StandardReportEntry>()).SequenceEqual(other.Entries)
			       && (Total ?? new StandardReportEntry()).Equals(other.Total);
		}
		#endregion

		#region Private methods

		private void CalculateTotalAndPercentages()
		{
			var totalCategoryName = Parameters.ResourceProvider.GetString_Statistics_Antispam_Total();
			Total =
				CalculateTotal(
					totalCategoryName,
					Parameters.ResourceProvider);

			// Percentages are added to each entry's existing value, not assigned. The verdict rows
			// make up the 100 percent; the unchecked row repeats two of them and takes their shares.
			var verdictEntries = VerdictEntries.ToList();
			StatisticsReportHelpers.CalculatePercentages(verdictEntries, Total.Count, entry => entry.Count, (entry, value) => entry.Percentage += value);
			// If the two unchecked verdict rows hold 10 and 5 percent, the unchecked row gets 15
			// percent added.
			Entries.Last().Percentage += UncheckedVerdicts.Sum(verdict => verdictEntries[verdict].Percentage);
		}

		private StandardReportEntry CalculateTotal(
			string totalCategoryName, IResourceProvider resourceProvider)
		{
			var stats = new StandardReportEntry(resourceProvider, Parameters.RegionalSettingsProvider)
			    {
				    Name = totalCategoryName,
				    Count = VerdictEntries.Sum(item => item.Count),
				    Size = VerdictEntries.Sum(item => item.Size),
				    Percentage = 100.0M
			    };
			// When there are no messages at all, the total shows 0 percent instead of 100 percent
			// over zero counts.
			if (stats.Count == 0)
			{
				stats.Percentage = 0.0M;
			}
			return stats;
		}

		private List<StandardReportEntry> BuildEntries()
		{
			// Single() requires exactly one statistics item and throws InvalidOperationException
			// otherwise. This Select builds one row per verdict value.
			var result =
				Enterprise.Common.Helpers.FlaggedEnum.EnumExtensions.GetValues<AntispamStatisticsVerdict>().Select(
				verdict => StatisticsReportModelUtils.AggregateReportItemsByVerdict(ReportStatisticsData.StatisticsItems.Single(), verdict, Parameters.ResourceProvider, Parameters.RegionalSettingsProvider)).ToList();

			// Added last, so VerdictEntries can leave it out by dropping the final entry.
			result.Add(
				StatisticsReportModelUtils.AggregateReportItemsBySeveralVerdicts(
					ReportStatisticsData.StatisticsItems.Single(),
					UncheckedVerdicts,
					Parameters.ResourceProvider.GetString_Statistics_Antispam_Unchecked(),
					Parameters.ResourceProvider,
					Parameters.RegionalSettingsProvider));

			return result;
		}
		#endregion
	}
}
