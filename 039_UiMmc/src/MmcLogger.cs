/*
 * Logger that forwards every write to an inner logger, which is swapped whenever Subset is
 * assigned. The old logger is disposed, then replaced by CreateLogger's result when Enabled is
 * true, or by a do-nothing logger otherwise. Until the first subset arrives, writes go to the
 * do-nothing logger and are discarded.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Configuration.Subsets.Ui.Mmc.Presentation;

namespace Ui.Mmc
{
    public abstract class MmcLogger: IDisposableLogger
    {

        public abstract IDisposableLogger CreateLogger();

        public IMmcLoggerSubset Subset
        {
            set { OnSettingsChanged(value); }
        }

        void ILogger.Write(string message, EventSeverity eventType, string category, int eventId)
        {
            _logger.Write(message, eventType, category, eventId);
        }

        public void Dispose()
        {
            _logger.Dispose();
        }

        IDisposableLogger _logger=new NullDisposableLogger ();

         void OnSettingsChanged(IMmcLoggerSubset subset)
        {
            // Disposing before replacing releases the previous logger even when the new one also
            // comes from CreateLogger.
            _logger.Dispose();
            _logger = subset.Enabled ? CreateLogger() : new NullDisposableLogger();
        }

        sealed class NullDisposableLogger: IDisposableLogger
        {
            public void Write(string message, EventSeverity eventType, string category, int eventId)
            {
            }

            public void Dispose()
            { 
            }
        }
    }
}
