/*
 * One report row: a name, an object count, a total size and a share of the total. The Size and
 * Percentage setters also rebuild the display strings SizeInMegabytes and PercentageText. These
 * use the regional settings and localized resources given to the constructor, so both texts follow
 * their value on every assignment, including +=.
 */
namespace Statistics.Reports.Model
{
    using System;

    using Enterprise.Common.Localizing;

    public class StandardReportEntry : IEquatable<StandardReportEntry>
    {
        private const long BytesInMegabytes = 1048576L;

        /// <summary>
        /// Stored as an HTML/XML numeric character reference, not the character itself, so it
        /// becomes a non-breaking space where the text is rendered as markup.
        /// </summary>
        private const string NonBreakingSpaceCharacter = "&#160;";

        private readonly IResourceProvider _resourceProvider;
        
        private readonly IFormatProvider _regionalSettingsProvider;

        private long _size;

        private decimal _percentage;

        public StandardReportEntry()
        {
            throw new NotSupportedException("StandardReportEntry is not supposed to be deserialized.");
        }

        public StandardReportEntry(IResourceProvider resourceProvider, IFormatProvider regionalSettingsProvider)
        {
            // Both providers are needed during construction, because the Size assignment at its
            // end already formats with them.
            Enterprise.Common.AdvancedGuard.CheckValuesNotNull(resourceProvider, regionalSettingsProvider);

            _resourceProvider = resourceProvider;
            _regionalSettingsProvider = regionalSettingsProvider;

            this.EnsureAllCalculatedPropertiesInitializedToConsistentValues();
        }

        // Бывает, что какое-то свойство отчета вычисляется из других. В целях стабильности предыдущего API
        // и принятых соглашений об его использовании пары свойств настроены так, что вычисляемое свойство
        // автоматически меняется при изменении флагмана, но мы еще и должны следить, чтобы экземпляр отчета
        // не содержал рассогласованных свойств – на этот случай их надо проинициализировать как-то согласованно.
        private void EnsureAllCalculatedPropertiesInitializedToConsistentValues()
        {
            // Going through the setter fills SizeInMegabytes with "0" plus the megabyte suffix
            // instead of leaving it null.
            this.Size = 0;
        }

        public string Name { get; set; }

        public long Count { get; set; }

        public long Size
        {
            get
            {
                return _size;
            }

            set
            {
                _size = value;

                // Example: 1572864 bytes is 1.5 MB and gives "1.5&#160;" plus the localized
                // megabyte string. The "0.##" format keeps at most two decimals and drops trailing
                // zeros, and the decimal separator follows the regional settings.
                this.SizeInMegabytes =
                    (_size / (double)BytesInMegabytes).ToString("0.##", _regionalSettingsProvider) +
                    NonBreakingSpaceCharacter +
                    ResourcesStringsResourceProviderHelper.GetString_Statistics_Mb(_resourceProvider);
            }
        }
        
        public decimal Percentage
        {
            get
            {
                return _percentage;
            }

            set
            {
                _percentage = value;

                // Exactly zero shows as "0%"; any other value keeps one decimal, so 33.4 gives
                // "33.4%" and 100 gives "100.0%".
                this.PercentageText = (_percentage == 0 ? "0" : _percentage.ToString("0.0", _regionalSettingsProvider)) + "%";
            }
        }

        public string PercentageText { get; set; }

        public string SizeInMegabytes { get; set; }

        /// <summary>
        /// Compares only the stored values; the two text properties are derived from Size and
        /// Percentage and are not compared.
        /// </summary>
        public bool Equals(StandardReportEntry other)
        {
            return
                other != null &&
                Name == other.Name &&
                Count == other.Count &&
                Size == other.Size &&
                Percentage == other.Percentage;
        }

        public override string ToString()
        {
            return String.Format("{0}(Count={1}, Size={2}, Percentage={3})", Name ?? "(null)", Count, Size, Percentage);
        }
    }
}
