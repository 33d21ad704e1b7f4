/*
 * Helpers for StorageRegistry that wrap one entry as a sequence for concatenation, and that keep
 * only the entries whose stored body still exists.
 */
using System.Collections.Generic;
using System.Linq;

namespace Statistics.Reports.Storage
{
	internal static class RegistryUtils
	{
		public static IEnumerable<T> Yield<T>(T value)
		{
			yield return value;
		}

		public static IEnumerable<RegistryReportEntry> VerifyReports(
			IEnumerable<RegistryReportEntry> reports,
			IFileOperations fileOperations)
		{
			return reports.Where(report => fileOperations.Exists(report.BodyFileName));
		}
	}
}
