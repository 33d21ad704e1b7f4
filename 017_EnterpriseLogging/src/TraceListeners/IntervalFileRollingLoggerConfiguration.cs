using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// The configuration entries for interval file logging
	/// </summary>
	public sealed class IntervalFileRollingLoggerConfiguration : FileRollingLoggerConfigurationBase {
		/// <summary>
		/// The time interval for which it will be rolled
		/// </summary>
		public RollInterval RollInterval { get; set; }
	}
}
