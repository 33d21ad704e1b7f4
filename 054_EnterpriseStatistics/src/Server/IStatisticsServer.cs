using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Enterprise.Common;
using Statistics;

namespace Enterprise.Statistics.Server
{
    /// <summary>
    /// Defines methods, that control kind of API containing in statistics server.
    /// </summary>
    [
        Guid("E6F94B77-3F2E-4ad7-8FA7-71817F6AB91B"),
        ComVisible(true),
        ServiceContract,
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ]
    public interface IStatisticsCleaner
    {
        /// <summary>
        /// Clears this statistics.
        /// </summary>
        [OperationContract, FaultContract(typeof(SqlErrorDescription))]
        void Clear();
    }

    /// <summary>
    /// Controls different settings of statistics.
    /// </summary>
    public interface IStatisticsConfiguration
    {
        /// <summary>
        /// Sets maximum period of statistics data storage, days.
        /// </summary>
        /// <param name="period">The period.</param>
        void SetStoragePeriod(TimeSpan period);
    }

    /// <summary>
    /// Main interface for receiving requests.
    /// </summary>
    public interface IStatisticsProvider
    {
        /// <summary>
        /// Gets the data by specified request and time frame.
        /// </summary>
        /// <param name="requestId">The request id.</param>
        /// <param name="timeframe">The time frame.</param>
        string RequestData(string requestId, TimeFrame timeframe);
    }

    /// <summary>
    /// Pushes data into statistics system.
    /// </summary>
    public interface IStatisticsDataSink
    {
        /// <summary>
        /// Puts data into statistics.
        /// </summary>
        /// <param name="componentName">Name of the writer.</param>
        /// <param name="time">The time.</param>
        /// <param name="data">The data.</param>
        void PutData(string componentName, DateTime time, object data);
    }

    /// <summary>
    /// Registers data requests.
    /// </summary>
    public interface IStatisticsRequests
    {
        /// <summary>
        /// The format is forwarded to the engine as given.
        /// </summary>
        void RegisterRequests(string requestsFormat);
    }

    /// <summary>
    /// Each event has a matching IStatsLogger method, such as LogicErrorOccurred and LogLogicError.
    /// </summary>
    public interface IStatisticsServerEvents
    {
        event EventHandler<DataEventArgs<LogicErrorCode>> LogicErrorOccurred;
        event EventHandler<DataEventArgs<string, int>> SqliteErrorOccurred;
        event EventHandler<DataEventArgs<int>> DatabaseErrorOccurred;
        event EventHandler<DataEventArgs<string>> StatsAddFailed;
        event EventHandler StatsRegistrationFailed;
        event EventHandler<DataEventArgs<string>> StatsRegistered;
        event EventHandler RegisterRequestsFailed;
        event EventHandler<DataEventArgs<string>> RequestFailed;
        event EventHandler DatabaseClearing;
        event EventHandler DatabaseCleared;
    }
}
