using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Statistics;

namespace Enterprise.Statistics.Server
{
    /// <summary>
    /// Represents aggregated statistics cleaner, that executes clean on inner cleaners one by one.
    /// </summary>
    internal sealed class AggregatedStatisticsCleaner : IClearStats
    {
        private readonly ICollection<IClearStats> _cleaners;

        /// <summary>
        /// Creates aggregated statistics cleaner, wich executes clean on specified inner cleaners.
        /// </summary>
        /// <param name="cleaners">The inner cleaners.</param>
        public AggregatedStatisticsCleaner(IEnumerable<IClearStats> cleaners)
        {
            Guard.CheckNotNull(cleaners, "cleaners");

            // The sequence is copied once here, so later changes to the caller's collection do not
            // affect which cleaners run.
            _cleaners = cleaners.ToList();
        }

        #region IClearStats Members

        public void Clear()
        {
            // Cleaners run in the order given; an exception from one stops the loop, and the
            // cleaners after it are not cleared.
            foreach (var cleaner in _cleaners)
            {
                cleaner.Clear();
            }
        }

        #endregion
    }
}
