using System;
using System.Globalization;

using Configuration.SecurityForExchange.Statistics;

using Enterprise.Common;
using Enterprise.Statistics;
using Enterprise.Statistics.Server;

namespace Statistics
{
    /// <summary>
    /// StatisticsServerHolder wraps an instance of server implementation providing a number of relevant methods:
    /// * registering statistics server metadata;
    /// * registering statistics requests;
    /// * accepting subset updates from the client by setting the holder's Subset property;
    /// * disposing the holder instance shuts down the distributed statistics server and ceases further management 
    /// of accumulators.
    /// </summary>
    public sealed class StatisticsServerHolder : IDisposable
    {
        private readonly IStatServerImplementation _server;
        private IStatisticsSubset _subset;

        /// <summary>
        /// Creates a new instance of server holder.
        /// </summary>
        /// <param name="server">Server implementation to be managed.</param>
        /// <param name="statisticsDal">Statistics data access layer to be given instance.</param>
        /// <param name="statisticsSchemaProvider">Statistics schema provider to be given instance.</param>
        /// <param name="logger">Statistics logger.</param>
        public StatisticsServerHolder(IStatServerImplementation server, IStatisticsDal statisticsDal, IStatisticsSchemaProvider statisticsSchemaProvider, IStatsLogger logger)
        {
            // All dependencies are checked before any server call, so a null leaves the server
            // untouched.
            AdvancedGuard.CheckValuesNotNull(statisticsSchemaProvider, server, statisticsDal, logger);
            _server = server;

            IStatisticsServerManager serverManager = new StatisticsServerManagerAdapter(_server, logger);
            // Metadata must be set up on the server before the request formats below are
            // registered.
            serverManager.Init(statisticsSchemaProvider.MetadataSchema.OuterXml, statisticsDal);

            _server.RegisterRequests(statisticsSchemaProvider.RequestsSchema.OuterXml);
        }

        /// <summary>
        /// Gets or sets statistics subset. When the property is set the server is updated for the changed storage period
        /// value of the new subset that's all.
        /// </summary>
        public IStatisticsSubset Subset
        {
            get { return _subset; }

            set
            {
                // A null subset throws here and the previous subset and storage period stay in
                // place.
                _subset = Guard.GetNotNull(value, "value");
                // The period is sent in whole days; fractional days are cut off by the cast to
                // uint.
                _server.SetStoragePeriod((uint)ResolveStoragePeriod(
                    _subset.StorageDuration,
                    _subset.StorageDurationUnit).TotalDays);
            }
        }

        /// <summary>
        /// Gets off the wrapped server instance.
        /// </summary>
        /// <returns>IStatsServerImpl instance that the component wraps.</returns>
        public IStatServerImplementation GetServer()
        {
            return _server;
        }

        /// <summary>
        /// Disposes an instance, shuts down statistics server and ceases further management of accumulators.
        /// </summary>
        public void Dispose()
        {
            // Only the server is shut down; the holder keeps its references after disposal.
            _server.Shutdown();
        }

        /// <summary>
        /// Resolves the storage period value in accordance with the unit that it's expressed in.
        /// </summary>
        /// <param name="units">The amount of units with which we operate.</param>
        /// <param name="unit">The unit with which we operate.</param>
        /// <returns>TimeSpan object representing the period of time that actually the data is stored.</returns>
        public TimeSpan ResolveStoragePeriod(int units, StatisticsStorageDurationUnit unit)
        {
            // For example 3 Months gives 3 times 30 days, 90 days; a large count can overflow the
            // multiplication.
            return new TimeSpan(units * TimeSpan(unit).Ticks);
        }

        /// <summary>
        /// Resolves the TimeSpan value for a unit of data storage period the current subset uses
        /// </summary>
        /// <param name="unit">The unit to evaluate the TimeSpan represntation for</param>
        /// <returns>TimeSpan instance representing the evaluated unit</returns>
        public TimeSpan TimeSpan(StatisticsStorageDurationUnit unit)
        {
            switch (unit)
            {
                case StatisticsStorageDurationUnit.Day:
                    return new TimeSpan(1, 0, 0, 0);
                case StatisticsStorageDurationUnit.Month:
                    // A month is fixed at 30 days and a year at 365, whatever the calendar says.
                    return new TimeSpan(30, 0, 0, 0);
                case StatisticsStorageDurationUnit.Week:
                    return new TimeSpan(7, 0, 0, 0);
                case StatisticsStorageDurationUnit.Year:
                    return new TimeSpan(365, 0, 0, 0);
                default:
                    // A new enum value must be added here, or setting the subset throws.
                    throw new ArgumentOutOfRangeException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "Given StatisticsStorageDurationUnit value {0} is unknown",
                            unit));
            }
        }
    }
}
