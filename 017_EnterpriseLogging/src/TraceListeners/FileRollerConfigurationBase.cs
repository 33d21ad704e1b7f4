namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// The configuration fro <see cref="FileRollerBase"/>
	/// </summary>
	public class FileRollerConfigurationBase {
		/// <summary>
		/// Size above which file gets rolled
		/// </summary>
		///<remarks>Can be set to 0, which means no roll on size.</remarks>
		public int FileSizeLimitInKb { get; set; }

		/// <summary>
		/// The path to logging folder
		/// </summary>
		public string LogPath { get; set; }

		/// <summary>
		/// The naming pattern for log entries
		///</summary>
		/// <remarks>
		/// <para>The {0} token is replaced by the timestamp of the log file. Environment variables are expanded.
		/// </para>
		/// </remarks>
		public string NamingPattern { get; set; }

		/// <summary>
		/// The extension of the logfile (with leading dot)
		/// </summary>
		public string LogExtension { get; set; }
	}
}
