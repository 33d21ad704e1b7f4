/*
 * Per-verdict statistics keyed by the values of an enum, exchanged as data contracts.
 * ComponentStatistics fills one count for every value listed by EnumExtensions.GetValues,
 * defaulting absent ones to zero, and keeps a Total that is passed in separately and so can differ
 * from the sum of the counts. CreateAggregatedStatistics adds many instances together verdict by
 * verdict and total by total. DatedComponentStatistics pairs one such instance with a date.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Enterprise.Common.Helpers.FlaggedEnum;
using System.Runtime.Serialization;
using Enterprise.Common;
using Enterprise.Common.Collections;

namespace Enterprise.Statistics.Dashboard
{
    [DataContract]
    public sealed class ComponentStatistics<TEnum> where TEnum : struct
    {
        static ComponentStatistics()
        {
            // The struct constraint admits any value type, so the enum check is made here, once
            // per closed generic type.
            Guard.CheckTrue(EnumType.IsEnum, () => new ArgumentException(string.Format("Type parameter {0} is not enum", EnumType.FullName)));
        }

        /// <summary>
        /// Total defaults to the sum of the given counts, e.g. {A:3, B:4} gives Total 7.
        /// </summary>
        public ComponentStatistics(IDictionary<TEnum, UInt64> verdictsCounts) : this(verdictsCounts, verdictsCounts.Values.Sum())
        {
        }

        public ComponentStatistics(IDictionary<TEnum, UInt64> verdictsCounts, UInt64 total)
        {
            // Keys that are not among the values listed by GetValues are not carried over into
            // KeysToValues.
            KeysToValues = CreateDataForAllVerdicts(verdict => verdictsCounts.ContainsKey(verdict) ? verdictsCounts[verdict] : 0);
            Total = total;
        }

        private ComponentStatistics() : this(new Dictionary<TEnum, UInt64>())
        {
            // used by WCF
        }

        /// <summary>
        /// A key with no entry in KeysToValues cannot be answered here.
        /// </summary>
        public UInt64 this[TEnum key] { get { return KeysToValues[key]; } }

        [DataMember]
        public UInt64 Total { get; private set; }

        public static ComponentStatistics<TEnum> CreateAggregatedStatistics(IEnumerable<ComponentStatistics<TEnum>> statisticsForAggregation)
        {
            AdvancedGuard.CheckValuesNotNull(() => statisticsForAggregation);

            // The input is enumerated once per enum value plus once for the totals. E.g. two
            // inputs with A=2, Total=5 and A=3, Total=6 give A=5, Total=11.
            return new ComponentStatistics<TEnum>(
                CreateDataForAllVerdicts(verdict => statisticsForAggregation.Select(item => item[verdict]).Sum()),
                statisticsForAggregation.Select(item => item.Total).Sum()
            );
        }

        private static Type EnumType
        {
            get { return typeof(TEnum); }
        }

        private static IDictionary<TEnum, UInt64> CreateDataForAllVerdicts(Func<TEnum, UInt64> getVerdictCount)
        {
            return EnumExtensions.GetValues<TEnum>().ToDictionary(verdict => verdict, getVerdictCount);
        }

        [DataMember]
        private IDictionary<TEnum, UInt64> KeysToValues { get; set; }

        /// <summary>
        /// Recomputed on each call from the per-verdict counts; this can differ from Total.
        /// </summary>
        public UInt64 VerdictsTotal { get { return KeysToValues.Values.Sum(); } }
    }

    [DataContract]
    public sealed class DatedComponentStatistics<TEnum> where TEnum : struct
    {
        public DatedComponentStatistics(DateTime date, ComponentStatistics<TEnum> statistics)
        {
            AdvancedGuard.CheckValuesNotNull(() => statistics);

            Date = date;
            this.Statistics = statistics;
        }

        private DatedComponentStatistics()
        {
            // used by WCF
        }

        [DataMember]
        public DateTime Date { get; private set; }

        [DataMember]
        public ComponentStatistics<TEnum> Statistics { get; private set; }
    }
}
