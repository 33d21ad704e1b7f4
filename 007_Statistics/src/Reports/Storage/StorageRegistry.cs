/*
 * An XML-serializable array of RegistryReportEntry in which reports are identified by
 * BodyFileName. Each change assigns a new array rather than editing the old one. Removals call a
 * callback on every matching entry before dropping it, which ReportStorage uses to delete bodies.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using Enterprise.Common.ExtensionAlgorithms;

namespace Statistics.Reports.Storage
{
	[XmlRoot("registry")]
	public class StorageRegistry
	{
		public StorageRegistry()
		{
			// Starts empty so that the operations below never see a null array.
			Reports = new RegistryReportEntry[0];
		}

		public void RemoveAllReports(Action<RegistryReportEntry> process)
		{
			Reports.ForEach(process);
			Reports = new RegistryReportEntry[0];
		}

		public void RemoveReport(string reportId, Action<RegistryReportEntry> process)
		{
			// Every entry with this id is processed and then removed, duplicates included; an
			// unknown id does nothing.
			foreach (var report in Reports.Where(report => report.BodyFileName == reportId))
			{
				process(report);
			}

			Reports = Reports.Where(report => report.BodyFileName != reportId).ToArray();
		}

		public RegistryReportEntry GetReport(string reportId)
		{
			// Throws InvalidOperationException when no entry matches.
			return Reports.Where(report => report.BodyFileName == reportId).First();
		}

		public void AddReport(RegistryReportEntry report)
		{
			Reports = Reports.Concat(RegistryUtils.Yield(report)).ToArray();
		}

		public void Verify(IFileOperations fileOperations)
		{
			Reports = RegistryUtils.VerifyReports(Reports, fileOperations).ToArray();
		}

		[XmlElement("reports")]
		public RegistryReportEntry[] Reports { get; set; }
	}
}
