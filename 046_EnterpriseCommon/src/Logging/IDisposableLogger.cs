using System;

namespace Enterprise.Common.Logging
{
    /// <summary>
    /// A logger that owns what it writes to (files, event log, a wrapped logger) and releases it
    /// on Dispose.
    /// </summary>
    public interface IDisposableLogger : ILogger, IDisposable
    {
    }
}
