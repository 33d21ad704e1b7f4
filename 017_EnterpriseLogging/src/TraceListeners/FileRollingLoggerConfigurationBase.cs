namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// The configuration entries for file logging
	/// </summary>
	public class FileRollingLoggerConfigurationBase {
		/// <summary>
		/// Automatically flushes each log submissions to disk instantly
		/// </summary>
		public bool Autoflush { get; set; }

		/// <summary>
		/// The naming pattern for log files
		/// </summary>
		public string NamingPattern { get; set; }

		/// <summary>
		/// The wildcard that specifies the files which will be archived
		/// </summary>
		public string MatchPattern { get; set; }

		/// <summary>
		/// The extension of the logfile (with leading dot)
		/// </summary>
		public string LogExtension { get; set; }

		/// <summary>
		/// The path to logging folder
		/// </summary>
		public string LogPath { get; set; }

		/// <summary>
		/// The size of the single log file above which the file should be rolled
		/// </summary>
		public int FileSizeLimitInKb { get; set; }

		/// <summary>
		/// Whether older log files should be automatically archived
		/// </summary>
		public bool ArchiveEnabled { get; set; }

		/// <summary>
		/// Max total log folder size (in mb). If the limit is reached, the oldest file will be deleted
		/// </summary>
		public int TotalFileSizeLimitInMb { get; set; }

		/// <summary>
		/// Max total log files number. If the limit is reached, the oldest file will be deleted
		/// </summary>
		public int TotalFileCountLimit { get; set; }
	}
}
