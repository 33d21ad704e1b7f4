using System.Data.Common;

namespace Enterprise.Common.DatabaseAccess
{
    /// <summary>
    /// Every call to CreateDbConnection hands out a new connection whose lifetime the caller owns.
    /// </summary>
    public interface IDatabaseConnectionFactory
    {
        /// <summary>
        /// Gets connection string.
        /// </summary>
        string ConnectionString { get; }

        /// <summary>
        /// Creates a new raw <see cref="DbConnection"/> instance.
        /// </summary>
        /// <remarks>
        /// Caller is responsible for calling <see cref="DbConnection.Dispose()"/> method
        /// on the returned instance.
        /// </remarks>
        /// <returns>A new raw <see cref="DbConnection"/> instance.</returns>
        DbConnection CreateDbConnection();
    }
}
