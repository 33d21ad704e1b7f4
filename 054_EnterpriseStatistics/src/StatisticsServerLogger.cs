/*
 * Implements IStatsLogger by turning each server callback into one write on a component logger.
 * Each method formats the matching message property with its argument, if it has one, and the
 * instance name given at construction, then writes the text with the StatisticsLoggerEvents value
 * of the same kind. The ten message properties are plain settable strings, so the owner must fill
 * them with format strings before the server logs anything.
 */
using Enterprise.Common.Logging;
using Enterprise.Statistics;
using Statistics;

namespace Enterprise.Statistics
{
    public sealed class StatisticsServerLogger : IStatsLogger
    {
        private readonly IComponentLogger<StatisticsLoggerEvents> _componentLogger;
        private readonly string _instanceName;

        public StatisticsServerLogger(string instanceName, IComponentLogger<StatisticsLoggerEvents> componentLogger)
        {
            _instanceName = Enterprise.Common.Guard.GetNotNull(instanceName, "instanceName");
            _componentLogger = Enterprise.Common.Guard.GetNotNull(componentLogger, "componentLogger");
        }

        #region IStatsLogger Members

        /// <summary>
        /// In one-argument messages {0} is the argument and {1} the instance name, e.g. "Cannot add
        /// stats for {0} in {1}" with "Orders" and "main" gives "Cannot add stats for Orders in
        /// main".
        /// </summary>
        void IStatsLogger.LogLogicError(LogicErrorCode errorCode)
        {
            _componentLogger.Write(string.Format(LogicErrorMessage, errorCode, _instanceName), StatisticsLoggerEvents.LogicError);
        }

        void IStatsLogger.LogSQLError(string errorText)
        {
            _componentLogger.Write(string.Format(SqLiteErrorMessage, errorText, _instanceName), StatisticsLoggerEvents.SqLiteError);
        }

        void IStatsLogger.LogDBError(int errorCode)
        {
            _componentLogger.Write(string.Format(DbErrorMessage, errorCode, _instanceName), StatisticsLoggerEvents.DbError);
        }

        void IStatsLogger.LogCannotAddStats(string componentName)
        {
            _componentLogger.Write(string.Format(CannotAddStatsMessage, componentName, _instanceName), StatisticsLoggerEvents.CannotAddStats);
        }

        /// <summary>
        /// Messages without an argument receive only the instance name, so their format uses {0}
        /// for it.
        /// </summary>
        void IStatsLogger.LogCannotRegisterStats()
        {
            _componentLogger.Write(string.Format(CannotRegisterStatsMessage, _instanceName), StatisticsLoggerEvents.CannotRegisterStats);
        }

        void IStatsLogger.LogStatsRegisterd(string componentName)
        {
            _componentLogger.Write(string.Format(StatsRegisteredMessage, componentName, _instanceName), StatisticsLoggerEvents.StatsRegistered);
        }

        void IStatsLogger.LogCannotRegisterRequests()
        {
            _componentLogger.Write(string.Format(CannotRegisterRequestsMessage, _instanceName), StatisticsLoggerEvents.CannotRegisterRequests);
        }

        void IStatsLogger.LogRequestFailed(string componentName)
        {
            _componentLogger.Write(string.Format(RequestFailedMessage, componentName, _instanceName), StatisticsLoggerEvents.RequestFailed);
        }

        void IStatsLogger.LogDbClearStart()
        {
            _componentLogger.Write(string.Format(DbClearStartMessage, _instanceName), StatisticsLoggerEvents.DbClearStart);
        }

        void IStatsLogger.LogDbClearSuccess()
        {
            _componentLogger.Write(string.Format(DbClearSuccessMessage, _instanceName), StatisticsLoggerEvents.DbClearSuccess);
        } 
        #endregion

        #region Loggred messages
        /// <summary>
        /// string.Format throws ArgumentNullException on a null format, so a logging call whose
        /// message property is still null fails instead of writing.
        /// </summary>
        public string LogicErrorMessage { get; set; }
        public string SqLiteErrorMessage { get; set; }
        public string DbErrorMessage { get; set; }
        public string CannotAddStatsMessage { get; set; }
        public string CannotRegisterStatsMessage { get; set; }
        public string StatsRegisteredMessage { get; set; }
        public string CannotRegisterRequestsMessage { get; set; }
        public string RequestFailedMessage { get; set; }
        public string DbClearStartMessage { get; set; }
        public string DbClearSuccessMessage { get; set; }
        #endregion
    }
}
