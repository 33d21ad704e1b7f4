/*
 * Chooses a rounded top value for the dashboard's daily-totals chart and builds the axis labels
 * for its 100, 60 and 20 percent marks. The constructor rounds the largest daily total up to a
 * "pretty" level scaled by a power of a thousand. SetLevels then turns that maximum into short
 * strings with K, M, G or T suffixes. The results are fixed after construction, and the view can
 * read them one by one or through AllLevels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    public sealed class DashboardDiagramLevelsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Pairs a power of a thousand with the suffix printed after numbers scaled by it.
        /// </summary>
        private struct PowerDescriptor
        {
            public PowerDescriptor(ulong power, string suffix) : this()
            {
                this.Power = power;
                this.Suffix = suffix;
            }
            public ulong Power { get; private set; } 
            public string Suffix { get; private set; }
        }

        /// <summary>
        /// Ascending candidate maxima within one power band; after scaling, the first candidate not
        /// below the actual maximum is chosen.
        /// </summary>
        private static readonly IEnumerable<ulong> PrettyCountLevels = new UInt64[]
        {
            5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 120, 140, 160, 180, 200, 250, 300, 350, 400, 500, 600, 700, 800, 900, 1000
        };

        /// <summary>
        /// Ordered by ascending power, which GetValuePower relies on when it takes the last entry
        /// not above a value; Kilo and the others are compile-time constants, so declaring them
        /// later does not matter.
        /// </summary>
        private static readonly PowerDescriptor[] Powers = new[]
        {
            new PowerDescriptor(1, string.Empty),
            new PowerDescriptor(Kilo, "K"),
            new PowerDescriptor(Mega, "M"),
            new PowerDescriptor(Giga, "G"),
            new PowerDescriptor(Tera, "T")
        };

        private const ulong Kilo = 1000;
        private const ulong Mega = Kilo*Kilo;
        private const ulong Giga = Kilo*Mega;
        private const ulong Tera = Kilo*Giga;

        private ulong _maximumDailyTotalRepresentable;
        private string _oneHundredPercentLevel;
        private string _sixtyPercentLevel;
        private string _twentyPercentLevel;

        public DashboardDiagramLevelsViewModel(IEnumerable<UInt64> dailyTotals)
        {
            AdvancedGuard.CheckValuesNotNull(new { dailyTotals });

            this.MaximumDailyTotalRepresentable = GetNearestRoundFigureForMaximumDailyTotal(dailyTotals);
            SetLevels();
        }

        /// <summary>
        /// Empty input or all-zero totals fall back to the smallest level, 5. Otherwise 37 has
        /// power 1 and rounds to 40, 999 rounds to 1000, and 1234 has power Kilo and rounds to 5 ×
        /// 1000 = 5000.
        /// </summary>
        private static ulong GetNearestRoundFigureForMaximumDailyTotal(IEnumerable<ulong> totals)
        {
            if (!totals.Any())
            {
                return PrettyCountLevels.First();
            }

            var exactMaximumDailyTotal = totals.Max();

            if (exactMaximumDailyTotal == 0)
            {
                return PrettyCountLevels.First();
            }

            var power = GetValuePower(exactMaximumDailyTotal);

            // An exact power such as 1000 or 1000000 is kept as it is, so SetLevels can label it
            // "1K" or "1M".
            if (exactMaximumDailyTotal > 1 && power.Power == exactMaximumDailyTotal)
            {
                return exactMaximumDailyTotal;
            }
            
            return PrettyCountLevels.Select(item => item*power.Power).First(item => item >= exactMaximumDailyTotal);
        }

        private static PowerDescriptor GetValuePower(ulong value)
        {
            return value == 0
                ? Powers.First()
                : Powers.Last(item => item.Power <= value);
        }
        private void SetLevels()
        {
            // Searching from index 1 skips the suffix-less unit entry, so a hit means the maximum
            // is exactly 1K, 1M, 1G or 1T.
            var powerIndex = Array.FindIndex(Powers, 1, item => item.Power == this.MaximumDailyTotalRepresentable);

            if (powerIndex >= 1)
            {
                // At an exact power, the 60 and 20 percent marks fall in the power below; a
                // maximum of 1000 gives "1K", "600" and "200".
                var unusedSuffix = Powers[powerIndex - 1].Suffix;
                OneHundredPercentLevel = "1" + Powers[powerIndex].Suffix;
                SixtyPercentLevel = "600" + unusedSuffix;
                TwentyPercentLevel = "200" + unusedSuffix;
            }
            else
            {
                // Otherwise the maximum is labelled within its own power band: 5000 gives "5K",
                // "3K" and "1K", and 40 gives "40", "24" and "8".
                var power = GetValuePower(this.MaximumDailyTotalRepresentable);
                var value = this.MaximumDailyTotalRepresentable/power.Power;

                if (value == 0)
                {
                    value = this.MaximumDailyTotalRepresentable;
                }

                OneHundredPercentLevel = value + power.Suffix;
                SixtyPercentLevel = (3*value/5) + power.Suffix;
                TwentyPercentLevel = (value/5) + power.Suffix;
            }
        }

        public UInt64 MaximumDailyTotalRepresentable
        {
            get { return _maximumDailyTotalRepresentable; }
            private set { _maximumDailyTotalRepresentable = value; }
        }

        public string OneHundredPercentLevel
        {
            get { return _oneHundredPercentLevel; }
            private set { _oneHundredPercentLevel = value; }
        }

        public string SixtyPercentLevel
        {
            get { return _sixtyPercentLevel; }
            private set { _sixtyPercentLevel = value; }
        }

        public string TwentyPercentLevel
        {
            get { return _twentyPercentLevel; }
            private set { _twentyPercentLevel = value; }
        }

        /// <summary>
        /// Five labels from top to bottom, with blank strings in the second and fourth slots
        /// between the 100, 60 and 20 percent labels.
        /// </summary>
        public IEnumerable<string> AllLevels
        {
            get
            {
                yield return OneHundredPercentLevel;
                yield return string.Empty;
                yield return SixtyPercentLevel;
                yield return string.Empty;
                yield return TwentyPercentLevel;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged = Actions.DoNothing;
    }
}
