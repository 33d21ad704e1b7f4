/*
 * Wraps an interop StatServerImplClass object that is created with each instance, and forwards
 * every interface call to it with the arguments unchanged. Only Clear adds behaviour: after the
 * underlying clear returns, it writes a StatisticsWasCleared event to the component logger, so a
 * clear that throws logs nothing.
 */
using Common;
using Enterprise.Common;
using Enterprise.Common.Logging;

using StatsServerPs.Interop;

namespace Statistics
{
    /// <summary>
    /// High-level C# implementation of the statistics server functionality.
    /// </summary>
    public class StatServerImplementation : IStatServerImplementation
    {
        private readonly IComponentLogger<StatServerImplementationEvents> _logger;
        /// <summary>
        /// One interop server object per wrapper, created when the field is initialized and used by
        /// every forwarded call.
        /// </summary>
        private readonly StatServerImplClass _statServerImplClass = new StatServerImplClass();

        /// <summary>
        /// The component logger is required, and AdvancedGuard rejects null. The stats logger later
        /// passed to Init is a separate object.
        /// </summary>
        public StatServerImplementation(IComponentLogger<StatServerImplementationEvents> logger)
        {
            AdvancedGuard.CheckValuesNotNull(logger);
            _logger = logger;
        }

        #region IClearStats Members

        public void Clear()
        {
            _statServerImplClass.Clear();
            _logger.Write(StatServerImplementationEvents.StatisticsWasCleared);
        }

        #endregion

        #region IStatsServerMgr Members

        public void Init(IStatsLogger logger, string formatXml, IStatisticsDal statisticsDal)
        {
            _statServerImplClass.Init(logger, formatXml, statisticsDal);
        }

        public void Shutdown()
        {
            _statServerImplClass.Shutdown();
        }

        #endregion

        #region IStatsPutter Members

        /// <summary>
        /// The time arrives as a Win32 FILETIME structure, which is the form the interop call
        /// takes.
        /// </summary>
        public void PutData(string componentName, _FILETIME time, object data)
        {
            _statServerImplClass.PutData(componentName, time, data);
        }

        #endregion

        #region IStatsGetter Members

        /// <summary>
        /// The wrapped object sets the result XML, which is returned through the out parameter.
        /// </summary>
        public void RequestStats(string requestId, PeriodInfo periodInfo, out string xml)
        {
            _statServerImplClass.RequestStats(requestId, periodInfo, out xml);
        }

        #endregion

        #region IStatSever Members

        public void RegisterRequests(string requestsFormat)
        {
            _statServerImplClass.RegisterRequests(requestsFormat);
        }

        public void SetStoragePeriod(uint days)
        {
            _statServerImplClass.SetStoragePeriod(days);
        }

        #endregion
    }
}
