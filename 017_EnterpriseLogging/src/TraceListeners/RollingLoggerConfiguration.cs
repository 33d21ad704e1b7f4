namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// Configuration for <see cref="RollingFileTraceListenerBase"/>
	/// </summary>
	public class RollingLoggerConfiguration {
		/// <summary>
		/// Automatically flushes each log submissions to disk instantly
		/// </summary>
		public bool Autoflush { get; set; }

		/// <summary>
		/// The folder where logs are stored
		/// </summary>
		public string LogPath { get; set; }

		/// <summary>
		/// Gets or sets the file name pattern to match.
		/// </summary>
		/// <value>The file name pattern to match.</value>
		public string MatchPattern { get; set; }

		/// <summary>
		/// Sets whether to archive (zip) old files
		/// </summary>
		public bool ArchiveEnabled { get; set; }

		/// <summary>
		/// Gets or sets the max total log folder size. If the limit is reached, the oldest file will be deleted.
		/// </summary>
		public int TotalFileSizeLimitInMb { get; set; }

		/// <summary>
		/// Gets or sets the max total log files number. If the limit is reached, the oldest file will be deleted.
		/// </summary>
		public int TotalFileCountLimit { get; set; }
	}
}
