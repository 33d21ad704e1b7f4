using System;
using System.Data.Common;

namespace Enterprise.Common.DatabaseAccess
{
    /// <summary>
    /// Dispose releases the connection held for the current thread.
    /// </summary>
    public interface IThreadConnection : IDisposable
    {
        /// <summary>
        /// Gets <see cref="DbConnection"/> object that should be thread-local.
        /// </summary>
        /// <remarks>
        /// The object itself should still be thread-safe.
        /// </remarks>
        DbConnection Connection { get; }
    }
}
