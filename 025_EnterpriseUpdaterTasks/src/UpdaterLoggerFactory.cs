/*
 * Hands out updater loggers that all write through one interval rolling file trace listener,
 * created in the constructor. The configuration, header, formatter and path provider are used only
 * to build that listener. Each GetInstance call wraps the listener in a new adapter with the same
 * time provider and component name, so every logger from one factory shares the same listener.
 */
using Enterprise.Common;
using Updater.Service;
using Enterprise.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Enterprise.Updater.Tasks
{
	public sealed class UpdaterLoggerFactory : ILoggerFactory
	{
		private readonly IntervalFileRollingLoggerConfiguration _configuration;
		private readonly string _header;
		private readonly ILogFormatter _formatter;
		private readonly ICurrentTimeProvider _currentTimeProvider;
		private readonly IPathInfoProvider _pathInfoProvider;
		private readonly IntervalRollingFileTraceListener _intervalRollingFileTraceListener;
		private readonly string _componentName;

		public UpdaterLoggerFactory(IntervalFileRollingLoggerConfiguration configuration, string header, ILogFormatter formatter, ICurrentTimeProvider currentTimeProvider, IPathInfoProvider pathInfoProvider, string componentName)
		{
			AdvancedGuard.CheckValuesNotNull(currentTimeProvider, pathInfoProvider, configuration, header, formatter, componentName);

			this._currentTimeProvider = currentTimeProvider;
			this._pathInfoProvider = pathInfoProvider;
			this._configuration = configuration;
			this._header = header;
			this._formatter = formatter;
			_componentName = componentName;

			_intervalRollingFileTraceListener =
				new IntervalRollingFileTraceListener(this._configuration, this._header, this._formatter, this._currentTimeProvider, this._pathInfoProvider);
		}

		public ILogger GetInstance()
		{
			// Creates a new adapter on each call but never a new listener.
			return new UpdaterLoggerAdapter(_intervalRollingFileTraceListener, _currentTimeProvider, _componentName);
		}
	}
}
