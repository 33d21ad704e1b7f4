using System;
using System.Globalization;
using System.IO;
using System.Text;
using Enterprise.Common;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// Provides helper methods for file roller configurations
	/// </summary>
	public static class FileRollerHelpers {
		/// <summary>
		/// Makes the file roller configuration.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <returns>Fully constructed <see cref="FileRollerConfiguration"/> object from <see cref="IntervalFileRollingLoggerConfiguration"/> object</returns>
		public static FileRollerConfiguration MakeFileRollerConfiguration(this IntervalFileRollingLoggerConfiguration configuration) {
			// The base fields are copied by the generic overload; only RollInterval is added here.
			AdvancedGuard.CheckValuesNotNull(new {configuration});

			FileRollerConfiguration fileRollerConfiguration = MakeFileRollerConfiguration<FileRollerConfiguration>(configuration);
			fileRollerConfiguration.RollInterval = configuration.RollInterval;
			return fileRollerConfiguration;
		}

		/// <summary>
		/// Makes the file roller configuration.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <returns>Fully constructed <see cref="FileRollerConfigurationBase"/> object from <see cref="FileRollingLoggerConfigurationBase"/> object</returns>
		public static T MakeFileRollerConfiguration<T>(this FileRollingLoggerConfigurationBase configuration) where T : FileRollerConfigurationBase, new() {
			AdvancedGuard.CheckValuesNotNull(new {configuration});

			// Autoflush, MatchPattern, ArchiveEnabled and the totals go to
			// RollingLoggerConfiguration instead; see MakeRollingLoggerConfiguration.
			T fileRollerConfiguration = new T {
				LogPath = configuration.LogPath,
				NamingPattern = configuration.NamingPattern,
				LogExtension = configuration.LogExtension,
				FileSizeLimitInKb = configuration.FileSizeLimitInKb
			};
			return fileRollerConfiguration;
		}

		/// <summary>
		/// Makes the rolling logger configuration.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <returns>Fully constructed <see cref="RollingLoggerConfiguration"/> object from <see cref="FileRollingLoggerConfigurationBase"/> object</returns>
		public static RollingLoggerConfiguration MakeRollingLoggerConfiguration(this FileRollingLoggerConfigurationBase configuration) {
			AdvancedGuard.CheckValuesNotNull(new {configuration});

			return new RollingLoggerConfiguration {
				Autoflush = configuration.Autoflush,
				LogPath = configuration.LogPath,
				MatchPattern = configuration.MatchPattern,
				ArchiveEnabled = configuration.ArchiveEnabled,
				TotalFileSizeLimitInMb = configuration.TotalFileSizeLimitInMb,
				TotalFileCountLimit = configuration.TotalFileCountLimit
			};
		}

		/// <summary>
		/// Tries to open a new log file.
		/// </summary>
		/// <param name="directory">The directory.</param>
		/// <param name="namingPattern">The naming pattern.</param>
		/// <param name="extension">The extension.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <param name="encoding">The encoding.</param>
		/// <returns>Opene file stream writer, or null when failed.</returns>
		public static RollingFlatFileTraceListener.TallyKeepingFileStreamWriter TryOpen(string directory, string namingPattern, string extension, DateTime timestamp, Encoding encoding) {
			//adding a counter enables us to do full rolls, even if logs are specifying tighter roll policies.
			int sequenceNumberCounter = -1;
			// Only failed opens count toward the limit. Names skipped because the file or its
			// ".zip" exists do not, so the loop keeps raising the sequence number until a free
			// name is found.
			int failedOpenings = 0;
			do {
				sequenceNumberCounter++;
				// Format slot {1} holds the sequence suffix. Zero gives none; 2 gives "[2]", for
				// example "app[2].log".
				string fullFilePath = Path.Combine(directory, FormFilename(namingPattern + "{1}" + extension, timestamp, sequenceNumberCounter));
				//check if the file already exists or there is already an archived version of the file exists...create a new filename
				if (!File.Exists(fullFilePath) && !File.Exists(fullFilePath + ".zip")) {
					FileStream fileStream;
					//try open the file
					try {
						//create the log file for write access, allowing read access by others.
						fileStream = File.Open(fullFilePath, FileMode.CreateNew, FileAccess.Write, FileShare.Read);
					}
					catch (Exception) {
						//inc error count
						failedOpenings++;
						// continue goes to the while test, so the counter grows and the next name
						// is tried.
						continue;
					}
					return new RollingFlatFileTraceListener.TallyKeepingFileStreamWriter(fileStream, encoding);
				}
				//limit the extreme cases
			} while (failedOpenings < 10);
			// After 10 failed opens the method gives up and returns null.
			return null;
		}

		private static string FormFilename(string namingPattern, DateTime timestamp, int sequenceNumber) {
			// The pattern is formatted with the invariant culture before environment variables are
			// expanded, so timestamps do not depend on the machine's locale.
			return EnvironmentHelper.ReplaceEnvironmentVariables(
				string.Format(CultureInfo.InvariantCulture, namingPattern, timestamp, sequenceNumber == 0 ? "" : "[" + sequenceNumber + "]"));
		}
	}
}
