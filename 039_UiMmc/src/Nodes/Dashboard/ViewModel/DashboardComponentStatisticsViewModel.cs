/*
 * Turns one product component's dated verdict statistics into display strings for a dashboard
 * panel: one set of overall totals and percentages, plus one view model per dated entry for the
 * diagram. The constructor validates its inputs, stores the labels, and then fills every output
 * property, so the object is complete and read-only once built. Overall figures are summed across
 * all entries, rounded to whole percentages, and then corrected so that the four shares add up to
 * exactly 100. Daily entries are sorted by date and scaled against a single maximum taken from the
 * diagram levels.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Common.Dashboard;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Common.Dashboard.ViewModel;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
	public class DashboardComponentStatisticsViewModel
	{
		public DashboardComponentStatisticsViewModel(string name, ProductComponentState state, string totalCountName,
			string badName, string goodName, IEnumerable<DatedVerdictStatistics> componentStatistics,
			DateTimeFormatInfo dateTimeFormatInfo)
		{
			// The statistics and format objects must be non-null, and the four label strings must
			// be non-empty.
			AdvancedGuard.CheckValuesNotNull(new { componentStatistics, dateTimeFormatInfo });
			Guard.CheckNotEmpty(name, "name");
			Guard.CheckNotEmpty(totalCountName, "totalCountName");
			Guard.CheckNotEmpty(badName, "badName");
			Guard.CheckNotEmpty(goodName, "goodName");

			_state = state;
			TotalCountName = totalCountName;
			Name = name;
			BadName = badName;
			GoodName = goodName;
			// The overall and daily steps each enumerate componentStatistics again, so the
			// sequence must be able to be read more than once.
			PropagateOverallStatistics(CalculateOverallStatistics(componentStatistics));
			PropagateDailyStatistics(componentStatistics, dateTimeFormatInfo);
		}

		public string Name { get; private set; }

		public bool Installed
		{
			// True for either installed state, whether the component is turned on or off.
			get { return (_state == ProductComponentState.InstalledAndTurnedOff) || (_state == ProductComponentState.InstalledAndTurnedOn); }
		}

		public bool Running
		{
			// Only the installed-and-turned-on state counts as running.
			get { return (_state == ProductComponentState.InstalledAndTurnedOn); }
		}

		public string TotalCountName { get; private set; }
		public string TotalCount { get; private set; }

		public string BadName { get; private set; }
		public string BadCountAndPercentage { get; private set; }

		public string GoodName { get; private set; }
		public string GoodCountAndPercentage { get; private set; }

		public string UncheckedCountAndPercentage { get; private set; }
		public string OtherCountAndPercentage { get; private set; }

		public ICollection<DashboardDailyStatisticsViewModel> LastWeekStatistics { get; private set; }
		public DashboardDiagramLevelsViewModel DiagramLevels { get; private set; }

		private static VerdictStatistics CalculateOverallStatistics(IEnumerable<DatedVerdictStatistics> componentStatistics)
		{
			// Aggregate without a seed throws on an empty sequence, so an empty input produces a
			// default VerdictStatistics instead.
			return componentStatistics.Any() ?
				new VerdictStatistics(
					componentStatistics.Select(item => item.Statistics.Total).Aggregate((accumulator, item) => accumulator + item),
					componentStatistics.Select(item => item.Statistics.Bad).Aggregate((accumulator, item) => accumulator + item),
					componentStatistics.Select(item => item.Statistics.Good).Aggregate((accumulator, item) => accumulator + item),
					componentStatistics.Select(item => item.Statistics.Unchecked).Aggregate((accumulator, item) => accumulator + item)) :
				new VerdictStatistics();
		}

		private void PropagateOverallStatistics(VerdictStatistics verdictStatistics)
		{
			// The "#,#" custom format prints nothing for zero, so zero is written out explicitly.
			TotalCount = verdictStatistics.Total != 0 ? verdictStatistics.Total.ToString("#,#") : "0";
			// A zero total would make every percentage divide by zero, so all four shares show the
			// fixed zero text.
			if (verdictStatistics.Total == 0)
			{
				BadCountAndPercentage = ZeroPercentageText;
				GoodCountAndPercentage = ZeroPercentageText;
				UncheckedCountAndPercentage = ZeroPercentageText;
				OtherCountAndPercentage = ZeroPercentageText;
			}
			else
			{
				int badPercentage;
				int goodPercentage;
				int uncheckedPercentage;
				int otherPercentage;
				
				// Each share is rounded on its own, so the sum can miss 100. For example, 1 bad, 1
				// good and 1 unchecked out of 3 each give 33%, which sums to 99.
				badPercentage = (int) (System.Math.Round(100.0 * verdictStatistics.Bad / verdictStatistics.Total));
				uncheckedPercentage = (int) (System.Math.Round(100.0 * verdictStatistics.Unchecked / verdictStatistics.Total));
				goodPercentage = (int) (System.Math.Round(100.0 * verdictStatistics.Good / verdictStatistics.Total));
				otherPercentage = (int)(System.Math.Round(100.0 * verdictStatistics.Other / verdictStatistics.Total));
				AjustPercentatgesToGiveExactlyOneHundredTotal(ref badPercentage, ref goodPercentage, ref uncheckedPercentage, ref otherPercentage);

				BadCountAndPercentage = FormatCountAndPercentage(verdictStatistics.Bad, badPercentage);
				GoodCountAndPercentage = FormatCountAndPercentage(verdictStatistics.Good, goodPercentage);
				UncheckedCountAndPercentage = FormatCountAndPercentage(verdictStatistics.Unchecked, uncheckedPercentage);
				OtherCountAndPercentage = FormatCountAndPercentage(verdictStatistics.Other, otherPercentage);
			}
		}

		private static void AjustPercentatgesToGiveExactlyOneHundredTotal(ref int badPercentage, ref int goodPercentage, ref int uncheckedPercentage, ref int otherPercentage)
		{
			// Any rounding surplus or shortfall is added to the largest share. In the 33/33/33/0
			// case the difference is 1, and bad becomes 34%.
			var difference = 100 - (badPercentage + goodPercentage + uncheckedPercentage + otherPercentage);
			if (difference != 0)
			{
				switch (GetIndexOfMaxElement(new[] { badPercentage, goodPercentage, uncheckedPercentage, otherPercentage }))
				{
					case 0:
						badPercentage += difference;
						break;
					case 1:
						goodPercentage += difference;
						break;
					case 2:
						uncheckedPercentage += difference;
						break;
			        case 3:
			            otherPercentage += difference;
				        break;
				}
			}
		}

		private static int GetIndexOfMaxElement(IEnumerable<int> values)
		{
			// OrderByDescending is stable, so when values tie, the earliest index wins, in the
			// order bad, good, unchecked, other.
			return values.Select((value, index) => new { Index = index, Value = value }).OrderByDescending(item => item.Value).First().Index;
		}

		private static string FormatCountAndPercentage(ulong count, int percentage)
		{
			// A zero count shows the fixed zero text, whatever percentage was passed in.
			return count != 0 ? string.Format("{0} ({1}%)", count.ToString("#,#"), percentage) : ZeroPercentageText;
		}

		private void PropagateDailyStatistics(IEnumerable<DatedVerdictStatistics> dailyStatistics, DateTimeFormatInfo dateTimeFormatInfo)
		{
			// The diagram levels are built from the daily totals first, because their
			// representable maximum scales every daily view model.
			DiagramLevels = new DashboardDiagramLevelsViewModel(dailyStatistics.Select(item => item.Statistics.Total));
			LastWeekStatistics = CreateDailyStatistics(dailyStatistics, dateTimeFormatInfo, DiagramLevels.MaximumDailyTotalRepresentable).ToList();
		}

		private static IEnumerable<DashboardDailyStatisticsViewModel> CreateDailyStatistics(IEnumerable<DatedVerdictStatistics> dailyStatistics, DateTimeFormatInfo dateTimeFormatInfo, ulong maximumDailyTotal)
		{
			// Entries are ordered by ascending date. The caller's ToList materializes them once.
			return dailyStatistics.OrderBy(item => item.Date).Select(item => CreateDailyStatisticsViewModel(item, dateTimeFormatInfo, maximumDailyTotal));
		}

		private static DashboardDailyStatisticsViewModel CreateDailyStatisticsViewModel(DatedVerdictStatistics item, DateTimeFormatInfo dateTimeFormatInfo, ulong maximumDailyTotal)
		{
			var date = item.Date.ToShortDateWithoutYearString(dateTimeFormatInfo);
			// Days with a zero total get the empty variant, which receives only the date and the
			// scale.
			return item.Statistics.Total != 0 ?
				(DashboardDailyStatisticsViewModel) new DashboardNonEmptyDailyStatisticsViewModel(item.Statistics, date, maximumDailyTotal) :
				new DashboardEmptyDailyStatisticsViewModel(date, maximumDailyTotal);
		}

		/// <summary>
		/// Shared by every zero case above so that they all render the same way.
		/// </summary>
		private const string ZeroPercentageText = "0 (0%)";
		private readonly ProductComponentState _state;
	}
}
