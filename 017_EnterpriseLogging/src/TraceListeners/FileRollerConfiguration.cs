using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// The configuration for <see cref="IntervalFileRoller"/>
	/// </summary>
	public class FileRollerConfiguration : FileRollerConfigurationBase {
		/// <summary>
		/// The time interval for which the file will be rolled
		/// </summary>
		public RollInterval RollInterval { get; set; }
	}
}
