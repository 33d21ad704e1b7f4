/*
 * Exposes an IClearStats through the IStatisticsCleaner contract. The constructor rejects a null
 * inner cleaner, and Clear is reachable only through an IStatisticsCleaner reference, where it
 * forwards straight to the inner object.
 */
using Enterprise.Common;
using Enterprise.Statistics;
using Statistics;

namespace Enterprise.Statistics.Server
{
    public sealed class StatisticsCleanerAdapter : IStatisticsCleaner
    {
        private readonly IClearStats _implementation;

        public StatisticsCleanerAdapter(IClearStats implementation)
        {
            _implementation = Guard.GetNotNull(implementation, "implementation");
        }

        #region IStatisticsCleaner Members

        void IStatisticsCleaner.Clear()
        {
            _implementation.Clear();
        }

        #endregion
    }
}
