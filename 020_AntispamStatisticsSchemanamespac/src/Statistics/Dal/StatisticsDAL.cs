/*
 * Hands out a query provider for a named statistics stream, bound to a connection from the
 * injected provider. The logger and command timeout given at construction are passed on to that
 * provider. Each GetQueryProvider call asks the connection provider for an opened connection. The
 * call fails if that connection is not open, and also if the stream name matches none of the three
 * known schemas.
 */
using System;
using System.Linq;
using System.Data;

namespace Statistics.Dal
{
    public sealed class StatisticsDal : IStatisticsDal
    {
        private readonly IDbConnectionProvider _connectionProvider;
        private readonly ILogger _logger;
        private readonly int _timeoutSeconds;

        public StatisticsDal(IDbConnectionProvider connectionProvider, ILogger logger, int timeoutSeconds)
        {
            // Both dependencies are checked before any field is set; a null one throws
            // ArgumentException carrying the parameter name.
            if (connectionProvider == null)
                throw new ArgumentException("connectionProvider");

            if (logger == null)
                throw new ArgumentException("logger");

            _logger = logger;
            _connectionProvider = connectionProvider;
            _timeoutSeconds = timeoutSeconds;
        }

        /// <summary>
        /// Uses 0 as the timeout, which every returned query provider receives unchanged.
        /// </summary>
        public StatisticsDal(IDbConnectionProvider connectionProvider, ILogger logger) : 
            this(connectionProvider, logger, 0)
        {
                
            
        }

        public IQueryProvider GetQueryProvider(String statisticsStream)
        {
            IDbConnection connection = _connectionProvider.GetOpenedConnection();
            // Tests the Open bit of the state flags, so any state that includes Open passes.
            if ((connection.State & ConnectionState.Open) == 0)
            {
                throw new InvalidOperationException("IDbConnectionProvider::GetOpenedConnection should return opened connection.");
            }
            // string.Equals is ordinal and case-sensitive, so the stream name must match the
            // schema name exactly.
            if (statisticsStream.Equals("AntivirusStatisticsSchema"))
            {
                return new AntivirusStatisticsSchema_namespace.QueryProvider(connection, _logger, _timeoutSeconds);
            }
            if (statisticsStream.Equals("VirusDetectedStatisticsSchema"))
            {
                return new VirusDetectedStatisticsSchema_namespace.QueryProvider(connection, _logger, _timeoutSeconds);
            }
            if (statisticsStream.Equals("AntispamStatisticsSchema"))
            {
                return new AntispamStatisticsSchema_namespace.QueryProvider(connection, _logger, _timeoutSeconds);
            }

            // Reached only when the name matches none of the three schemas.
            throw new ArgumentException(statisticsStream + " stream not found");
        }
    }
}
