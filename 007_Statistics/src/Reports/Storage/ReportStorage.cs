/*
 * Generated reports are stored and served back by id, with bodies kept through IFileOperations and
 * their descriptions in a StorageRegistry from IRegistryStorage. Every public operation takes one
 * lock and runs through WithRegistry, which loads the registry, drops entries whose body is gone,
 * applies the change and then saves the registry. A report's id is its generated body file name. A
 * failed read becomes a HumanReadableException carrying the localized report-not-found message.
 */
using System;
using System.Globalization;
using System.IO;

using Enterprise.Common;
using Enterprise.Common.Localizing;

using Common.Statistics;
using Configuration.SecurityForExchange.Statistics;

using ResourcesStringsResourceProviderHelper = Enterprise.Common.Localizing.ResourcesStringsResourceProviderHelper;

namespace Statistics.Reports.Storage
{
	public class ReportStorage : IReportStorage, IReportBrowser
	{
		/// <summary>
		/// This only forms a readable prefix; uniqueness of the name rests on the GUID appended in
		/// GenerateFileName.
		/// </summary>
		private const string DateTimeFormat = "yyyy.MM.dd hh-mm-ss";

		private readonly string _storageBaseDirectory;
		private readonly IFileOperations _fileOperations;
		private readonly IRegistryStorage _registryStorage;
		private readonly IResourceProvider _resourceProvider;
		private readonly object _locker = new object();

		public ReportStorage(string storageBaseDirectory, IFileOperations fileOperations,
			IRegistryStorage registryStorage, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(storageBaseDirectory, fileOperations, registryStorage, resourceProvider);

			_fileOperations = fileOperations;
			_storageBaseDirectory = storageBaseDirectory;
			_registryStorage = registryStorage;
			_resourceProvider = resourceProvider;
		}

		public void Add(IReport report, ReportDetalization detalization, ReportTimeFrameLength length)
		{
			AdvancedGuard.CheckValuesNotNull(report);

			lock (_locker)
			{
				// The body is written before its entry is added, so a saved entry always refers to
				// a body that was stored.
				WithRegistry(registry => registry.AddReport(StoreReport(report, detalization, length)));
			}
		}

		public string GetReportBody(string reportId)
		{
			Guard.CheckNotEmpty(reportId, "reportId");

			try
			{
				lock (_locker)
				{
					return WithRegistry(registry => _fileOperations.Read(
						registry.GetReport(reportId).BodyFileName));
				}
			}
			catch (IOException exception)
			{
				// Raised while reading the body itself.
				throw new HumanReadableException(ResourcesStringsResourceProviderHelper.GetString_Statistics_ReportNotFound(_resourceProvider), exception);
			}
			catch (InvalidOperationException exception)
			{
				// StorageRegistry.GetReport uses First, which throws this when no entry has the
				// given id, including one just pruned by Verify.
				throw new HumanReadableException(ResourcesStringsResourceProviderHelper.GetString_Statistics_ReportNotFound(_resourceProvider), exception);
			}
		}

		public void RemoveAll()
		{
			lock (_locker)
			{
				WithRegistry(registry => registry.RemoveAllReports(
					report => _fileOperations.Delete(report.BodyFileName)));
			}
		}

		public void Remove(string reportId)
		{
			Guard.CheckNotEmpty(reportId, "reportId");

			lock (_locker)
			{
				WithRegistry(registry => registry.RemoveReport(reportId,
					reportEntry => _fileOperations.Delete(reportEntry.BodyFileName)));
			}
		}

		/// <summary>
		/// An adapter so that void actions share the same load, verify and save path as functions
		/// that return a value.
		/// </summary>
		private void WithRegistry(Action<StorageRegistry> function)
		{
			WithRegistry(registry =>
			{
				function(registry);

				return 0;
			});
		}

		private T WithRegistry<T>(Func<StorageRegistry, T> function)
		{
			var registry = _registryStorage.LoadRegistry();
			// Pruning runs before every operation, so stale entries are removed and saved even by
			// a read.
			registry.Verify(_fileOperations);

			var returnValue = function(registry);

			// Saves even after a read. If function throws, this line is skipped and the registry
			// is not saved.
			_registryStorage.SaveRegistry(registry);

			return returnValue;
		}

		private RegistryReportEntry StoreReport(IReport report, ReportDetalization detalization,
			ReportTimeFrameLength length)
		{
			var fileName = GenerateFileName(report);
			_fileOperations.Store(fileName, report.Body);

			return new RegistryReportEntry(report, report.Type, fileName, detalization, length);
		}

		private string GenerateFileName(IReport report)
		{
			// The result is the base directory joined with "yyyy.MM.dd hh-mm-ss", a space, a new
			// GUID and ".html".
			return Path.Combine(_storageBaseDirectory, report.TimeOfGeneration
				.ToString(DateTimeFormat, CultureInfo.InvariantCulture) + " " + Guid.NewGuid() + ".html");
		}
	}
}
