/*
 * Adapts a trace listener to the updater's logger interface by writing each message as one line,
 * prefixed with the component name and the current UTC time.
 */
using System.Diagnostics;
using System.Globalization;
using Enterprise.Common;
using Updater.Service;

namespace Enterprise.Updater.Tasks
{
	public sealed class UpdaterLoggerAdapter : ILogger
	{
		private readonly TraceListener _listener;
		private readonly ICurrentTimeProvider _currentTimeProvider;
		private readonly string _componentName;

		public UpdaterLoggerAdapter(TraceListener listener, ICurrentTimeProvider currentTimeProvider, string componentName)
		{
			AdvancedGuard.CheckValuesNotNull(currentTimeProvider, listener, componentName);

			_currentTimeProvider = currentTimeProvider;
			_listener = listener;
			_componentName = componentName;
		}

		#region ILogger Members

		public void Log(string message)
		{
			// The line is the component, a space, the bracketed UTC time, a colon, the message and
			// a trailing space. Invariant culture fixes the format of the time.
			_listener.WriteLine(string.Format(CultureInfo.InvariantCulture,
				"{0} [{1}]: {2} ",
				_componentName,
				_currentTimeProvider.GetCurrentUtcTime(),
				message));
		}

		#endregion
	}
}
