/*
 * The StorageRegistry is persisted in two configuration subsets, split by report type: antivirus
 * and antivirus-for-mailbox reports go to the mailbox subset, and antivirus-for-transport and
 * antispam reports go to the hub subset. Setting either subset property rebuilds the cached
 * registry from both subsets merged. LoadRegistry hands out that cached object itself, so callers'
 * changes to it stay in memory. SaveRegistry rewrites both subsets from the registry and persists
 * them through SubsetSaver.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Enterprise.Common;
using Enterprise.Configuration;

using Configuration.SecurityForExchange.Statistics;

namespace Statistics.Reports.Storage
{
	public sealed class SubsetRegistryStorage : IRegistryStorage
	{
		private StorageRegistry _registry = new StorageRegistry();
		private IReportStorageRegistryMailboxSubset _reportStorageRegistryMailboxSubset;
		private IReportStorageRegistryHubSubset _reportStorageRegistryHubSubset;

		public ISubsetSaver SubsetSaver { get; set; }

		public IReportStorageRegistryMailboxSubset ReportStorageRegistryMailboxSubset
		{
			get
			{
				return _reportStorageRegistryMailboxSubset;
			}
			set
			{
				_reportStorageRegistryMailboxSubset = value;
				// Each time a subset is assigned, the cache is rebuilt from both subsets.
				_registry = ReadRegistry();
			}
		}

		public IReportStorageRegistryHubSubset ReportStorageRegistryHubSubset
		{
			get { return _reportStorageRegistryHubSubset; }
			set
			{
				_reportStorageRegistryHubSubset = value;
				_registry = ReadRegistry();
			}
		}

		StorageRegistry IRegistryStorage.LoadRegistry()
		{
			return _registry;
		}

		void IRegistryStorage.SaveRegistry(StorageRegistry registry)
		{
			// Both lists are cleared first, so after the loop they hold exactly the registry's
			// entries.
			ReportStorageRegistryMailboxSubset.ClearReportsSafely(); 
			ReportStorageRegistryHubSubset.ClearReportsSafely(); 

			foreach (var report in registry.Reports
				.Select(report => new ReportDescriptor
				{
					Name = report.Name,
					Type = report.Type,
					Detalization = report.Detalization,
					TimeFrameStart = report.TimeFrameStart.UtcDateTime,
					TimeFrameEnd = report.TimeFrameEnd.UtcDateTime,
					TimeFrameLength = report.TimeFrameLength,
					Id = report.BodyFileName,
					GenerationDate = report.TimeOfGeneration.UtcDateTime
				}))
			{
				switch (report.Type)
				{
					case ReportType.AntivirusForMailbox:
					case ReportType.Antivirus:
						ReportStorageRegistryMailboxSubset.Reports.Add(report);
						break;
					case ReportType.AntivirusForTransport:
					case ReportType.Antispam:
						ReportStorageRegistryHubSubset.Reports.Add(report);
						break;
					// Any other type throws here, before SubsetSaver.Save runs.
					default:
						throw new InvalidEnumValueException(report.Type);
				}
			}
		 
			// SubsetSaver must be set before the first save.
			SubsetSaver.Save();
		}

		private StorageRegistry ReadRegistry()
		{
			return new StorageRegistry
			{
				Reports = GetMergedReports()
					.Select(report => new RegistryReportEntry
					{
						Name = report.Name,
						Type = report.Type,
						Detalization = report.Detalization,
						TimeFrameStart = report.TimeFrameStart,
						TimeFrameEnd = report.TimeFrameEnd,
						TimeFrameLength = report.TimeFrameLength,
						BodyFileName = report.Id,
						TimeOfGeneration = report.GenerationDate
					}).ToArray()
			};
		}

		/// <summary>
		/// The mailbox reports come first, then the hub reports.
		/// </summary>
		private IEnumerable<ReportDescriptor> GetMergedReports()
		{
			return ReportStorageRegistryMailboxSubset.GetReportsSafely()
			  .Concat(ReportStorageRegistryHubSubset.GetReportsSafely());
		}

	}
}
