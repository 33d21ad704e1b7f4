using System;
using System.Collections.Generic;
using System.Data.Common;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.Threading;

namespace Enterprise.Statistics.Reports.Storage
{
    /// <summary>
    /// Represents report text storage, which uses specified database connection for retrieving and storing report text.
    /// </summary>
    [Concurrent]
    public sealed class ReportTextInDatabaseStorage : IReportTextStorage
    {
        /// <summary>
        /// Report ids longer than this are rejected before any query, and the same value sizes the
        /// Id column created below, so both must change together.
        /// </summary>
        private const int ReportIdMaxLength = 100;
        
        private readonly IDatabaseConnectionFactory _databaseConnectionFactory;

        /// <summary>
        /// Creates report text storage, which uses specified database connection for retrieving and storing report text.
        /// </summary>
        /// <param name="databaseConnectionFactory">The database connection factory.</param>
        public ReportTextInDatabaseStorage(IDatabaseConnectionFactory databaseConnectionFactory)
        {
            // Rejects a null factory at construction so that later calls never reach a null
            // reference.
            AdvancedGuard.CheckValuesNotNull(databaseConnectionFactory);

            _databaseConnectionFactory = databaseConnectionFactory;
        }

        /// <summary>
        /// Gets the report text.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        public string GetReportText(string reportId)
        {
            // Validates the id before a connection is opened, so an over-long or null id never
            // reaches the database.
            CheckIdParamersIsValid(reportId);

            // The query yields a single Body value; how a missing row comes back depends on
            // ExecuteScalar.
            return UsingConnection(
                connection =>
                DatabaseUtilities.ExecuteScalar<string>(
                    connection,
                    "select Body from dbo.Reports where Id = @p_id",
                    MakeReportIdParameter(reportId)));
        }

        /// <summary>
        /// Puts text.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <param name="text">The text.</param>
        public void PutReportText(string reportId, string text)
        {
            // The id is checked first and the text second, so a call with both arguments invalid
            // reports the id.
            CheckIdParamersIsValid(reportId);
            AdvancedGuard.CheckValuesNotNull(text);

            var parameters = MakeReportIdParameter(reportId);
            // The body shares the dictionary with the id, so both parameter names must match the
            // placeholders in the insert text.
            parameters.Add("@p_body", text);

            // This is a plain insert, and Id is the primary key, so storing text under an existing
            // id fails at the database and does not replace it.
            UsingConnection(
                connection =>
                DatabaseUtilities.ExecuteNonQuery(
                    connection,
                    "insert into dbo.Reports (Id, Body) values (@p_id, @p_body)",
                    parameters));
        }

        /// <summary>
        /// Deletes text associated with the specified report id.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        public void DeleteReportText(string reportId)
        {
            CheckIdParamersIsValid(reportId);

            // Deleting an id that has no row runs without affecting any row.
            UsingConnection(
                connection =>
                DatabaseUtilities.ExecuteNonQuery(
                    connection,
                    "delete from dbo.Reports where Id = @p_id",
                    MakeReportIdParameter(reportId)));
        }

        /// <summary>
        /// Creates the reports table in database if it is missing.
        /// </summary>
        /// <param name="dbConnection">The connection.</param>
        public static void CreateReportsTableIfMissing(DbConnection dbConnection)
        {
            // The check makes the method safe to call repeatedly, for example on every startup.
            if (SqlServerDatabaseUtilities.TableExists(dbConnection, "Reports"))
            {
                return;
            }

            // The Id width comes from ReportIdMaxLength, so ids that pass the length check always
            // fit the column.
            DatabaseUtilities.ExecuteNonQuery(
                dbConnection,
                "create table dbo.Reports (\tId nvarchar(" + ReportIdMaxLength + ") primary key,\tBody nvarchar(max) not null,) on [PRIMARY]");
        }

        /// <summary>
        /// Each call opens its own ThreadConnection and disposes it when the delegate returns, even
        /// if the delegate throws.
        /// </summary>
        private T UsingConnection<T>(Func<DbConnection, T> executeWithConnection)
        {
            using (var threadConnection = new ThreadConnection(_databaseConnectionFactory))
            {
                return executeWithConnection(threadConnection.Connection);
            }
        }

        private void UsingConnection(Action<DbConnection> executeWithConnection)
        {
            // Adapts an action to the value-returning overload; the returned 0 is discarded.
            UsingConnection(connection =>
                                {
                                    executeWithConnection(connection);
                                    return 0;
                                });
        }

        private static void CheckIdParamersIsValid(string reportId)
        {
            AdvancedGuard.CheckValuesNotNull(reportId);
            // The limit is inclusive, so an id of exactly 100 characters is accepted.
            Guard.CheckTrue<ArgumentException>(
                reportId.Length <= ReportIdMaxLength,
                () => new ArgumentException("reportId must not container more than " + ReportIdMaxLength + " symbols",
                                            "reportId"));
        }

        /// <summary>
        /// A new dictionary is built on every call, so callers such as PutReportText can add
        /// parameters without affecting other calls.
        /// </summary>
        private static Dictionary<string, object> MakeReportIdParameter(string reportId)
        {
            return new Dictionary<string, object>
                       {
                           {"@p_id", reportId}
                       };
                     
        }
    }
}
