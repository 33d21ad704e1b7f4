/*
 * Wraps another data sink so that each item passed through is also written to an object logger as
 * a registered-statistics event.
 */
#region Using Directives
using Common.Logging;
using Enterprise.Common;
using Enterprise.Statistics;
#endregion

namespace Statistics
{
    public class LoggingComponentDataSink : IComponentDataSink
    {
        private readonly IObjectLogger<ComponentDataSinkEvents> _objectLogger;

        private readonly IComponentDataSink _wrapped;

        public LoggingComponentDataSink(IObjectLogger<ComponentDataSinkEvents> objectLogger, IComponentDataSink wrapped)
        {
            AdvancedGuard.CheckValuesNotNull(new { objectLogger, wrapped });

            _objectLogger = objectLogger;
            _wrapped = wrapped;
        }

        #region IComponentDataSink implementation

        public void PutData(object data)
        {
            // The data is forwarded first, so it is logged only after the wrapped sink accepts it;
            // if PutData throws, no log entry is written.
            _wrapped.PutData(data);
            _objectLogger.Write(ComponentDataSinkEvents.StatisticsWasRegistered, data);
        }

        #endregion
    }
}
