/*
 * Gathers licensing input files into a LicensingUpdateInfo and passes it to the licensing
 * services, both at startup and on each refresh. Registry files are always read, while blacklist
 * files and the bases issue date are read only when the bases count as consistent. The fetcher
 * subscribes to the bases' Updated event, so a bases change triggers a refresh. Each refresh sets
 * the monitor's update info, raises LicensingStatusRefreshed and then logs the resulting status.
 * The delayed factory runs the first refresh as a job and lets callers wait for it, while Reload
 * hands the last collected info back to the monitor without reading files again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Licensing.LicensingStatus;
using Enterprise.Licensing.Interop;
using Enterprise.Licensing.Interop.Adapting;

namespace Enterprise.Licensing
{
	/// <summary>
	/// Licensing data fetcher which is able to reload already fetched data.
	/// </summary>
	public interface ILicensingDataFetcher : ILicensingStatusRefresher
	{
		void Reload();
	}

	/// <summary>
	/// Factory for delayed licensing data fetcher.
	/// </summary>
	public sealed class LicensingDataFetcherDelayedFactory : IDisposable
	{
		/// <summary>
		/// Set only when RefreshLicensingStatus returns without throwing, so false after the wait
		/// means the job failed.
		/// </summary>
		private bool _fetched;
		/// <summary>
		/// Signalled in the finally block, so Build returns even when the job throws; once set it
		/// stays set.
		/// </summary>
		private readonly ManualResetEvent _initializedEvent = new ManualResetEvent(false);
		private readonly ILicensingDataFetcher _instance;

		public LicensingDataFetcherDelayedFactory(ILicensingDataFetcher instance, IJobExecuter jobExecuter, ILicensingStatusManager licensingStatusManager, ILicensingMonitor licensingMonitor, IResourceProvider resourceProvider)
		{
            AdvancedGuard.CheckValuesNotNull(new { instance, jobExecuter, licensingStatusManager, licensingMonitor, resourceProvider });
			_instance = instance;
			// The first refresh runs on the job executer with the bases consistency check enabled.
			jobExecuter.Add(() =>
			{
				try
				{
					_instance.RefreshLicensingStatus(true);
					_fetched = true;
				}
				finally
				{
					_initializedEvent.Set();
				}
			});
		}

		public ILicensingDataFetcher Build()
		{
			// Only the first call can block, because the event stays signalled after the job.
			// Build must not run after Dispose, since WaitOne on a closed handle throws
			// ObjectDisposedException.
			_initializedEvent.WaitOne();
			if (!_fetched)
				throw new InvalidOperationException("Asynchronous fetch operation failed.");
			return _instance;
		}

		/// <summary>
		/// Returns at once, whether or not the first refresh has run or succeeded.
		/// </summary>
		public ILicensingDataFetcher BuildNonBlocking()
		{
			return _instance;
		}

		#region Implementation of IDisposable

		private bool _disposed;

		public void Dispose()
		{
			if (_disposed)
				return;
			_disposed = true;
			_initializedEvent.Close();
		}

		#endregion
	}

	/// <summary>
	/// Licensing data fetcher fetches every support licensing data from appropriate sources.
	/// </summary>
	/// <remarks>
	/// Updates bases twice: when bases is changed and when remote licensing server notifies about change in the license key.
	/// Implementation collects all input data to be able to reload it without actual refetching from sources.
	/// </remarks>
	public sealed class LicensingDataFetcher : ILicensingDataFetcher, IDisposable
	{
		private readonly LicensingServices _licensingServices;
		private readonly IEnumerable<string> _registryFilenames;
		private readonly ILicensingLogger _logger;
		private readonly IBasesProperties _basesProperties;
		private readonly IResourceProvider _resourceProvider;
		private bool _disposed;
		private LicensingUpdateInfo _updateStateInfo;

		public LicensingDataFetcher(LicensingServices licensingServices, Stream storage, string applicationInfo, IEnumerable<string> registryFilenames, ILicensingLogger logger, IBasesProperties basesProperties, IResourceProvider resourceProvider)
		{
            AdvancedGuard.CheckValuesNotNull(new { licensingServices, logger, registryFilenames, basesProperties, resourceProvider, storage, applicationInfo });
		    _licensingServices = licensingServices;
			_logger = logger;
			_registryFilenames = registryFilenames;
			_basesProperties = basesProperties;
			_resourceProvider = resourceProvider;
			// The handler's flag is negated into checkBasesConsistency. Updated(true) refreshes
			// without reading IsConsistent, and Updated(false) makes the refresh query it.
			_basesProperties.Updated += consistencyIsDamaged => RefreshLicensingStatus(!consistencyIsDamaged);
			_updateStateInfo = new LicensingUpdateInfo();
			// Registries are loaded before Init, so Control starts with registry images only;
			// blacklists and UpdateState stay empty until the first refresh.
			FetchRegistries(_updateStateInfo);
			_licensingServices.Control.Init(storage, _updateStateInfo, applicationInfo);
		}

		public void Dispose()
		{
			if (_disposed)
				return;
			_disposed = true;
			_licensingServices.Control.Shutdown();
		}

		public LicensingServices GetServices()
		{
			return _licensingServices;
		}

		public void RefreshLicensingStatus(bool checkBasesConsistency)
		{
			// Each refresh starts from an empty info object, and Reload later reuses this object.
			_updateStateInfo = new LicensingUpdateInfo();
			// With checkBasesConsistency false, the bases are taken as consistent without querying
			// them.
			var basesConsistent = !checkBasesConsistency || _basesProperties.IsConsistent;
			var basesDate = default(DateTime);
			try
			{
				FetchRegistries(_updateStateInfo);
				// For inconsistent bases no blacklists are loaded and ReleaseDate stays
				// default(DateTime).
				if (basesConsistent)
				{
					FetchBlacklists(_basesProperties.BlackLists, _updateStateInfo);
					basesDate = _basesProperties.IssueDate;
				}
			}
			catch (Exception ex)
			{
				// The fetch helpers swallow their own errors, so this catch gets failures from the
				// BlackLists or IssueDate getters, and any of them marks the update Inconsistent.
				basesConsistent = false;
				_logger.FetchError(ex);
			}
			_updateStateInfo.UpdateState = new UpdateStateInfo
			{
				Consistency = basesConsistent ? ConsistencyStatus.Consistent : ConsistencyStatus.Inconsistent,
				ReleaseDate = basesDate
			};
			// The monitor gets the new info before the event, so handlers already see the
			// refreshed status.
			_licensingServices.Monitor.SetUpdateInfo(_updateStateInfo);
			LicensingStatusRefreshed(); //HACK invoke event BEFORE logging fetch event to give a chance to fetch matching key.
			// The logged status is read from the monitor after the event handlers have run.
			_logger.Fetched(Converters.CreateLicensingStatusInfo(_licensingServices.Monitor, _resourceProvider));
		}

		public void Reload()
		{
			// The monitor recomputes from the same registry and blacklist images; no files are
			// reopened.
			var updateInfo = Guard.GetNotNull(_updateStateInfo, () => new InvalidOperationException("Method RefreshLicensingStatus not called"));
			_licensingServices.Monitor.Reload(updateInfo);
		}

		#region ILicensingStatusRefresher Members

		/// <summary>
		/// Occurs when licensing status is refreshed. 
		/// </summary>
		public event Action LicensingStatusRefreshed = Actions.DoNothing;

		#endregion

		private void FetchRegistries(ILicensingUpdateInfo updateUnfo)
		{
			try
			{
				// Clearing keeps only this pass's registry images in the collection.
				updateUnfo.RegistryCollection.Clear();

				// FetchFile rethrows, so the first unreadable file stops the loop and keeps the
				// images added before it. The error is logged as a file error and then as a
				// registry error, and is not propagated.
				foreach (var fileName in _registryFilenames)
				{
					FetchFile(fileName, updateUnfo.RegistryCollection);
				}
			}
			catch (Exception e)
			{
				_logger.FetchRegistryError(e);
			}

		}

		private void FetchBlacklists(IEnumerable<string> files, ILicensingUpdateInfo updateUnfo)
		{
			try
			{
				// No Clear here, because the caller passes a freshly created info. A failing file
				// stops the loop just as it does for registries.
				foreach (var filename in files)
				{
					FetchFile(filename, updateUnfo.BlacklistsCollection);
				}
			}
			catch (Exception e)
			{
				_logger.FetchBlacklistError(e);
			}
		}

		private void FetchFile(string filename, ILicensingBinaries binaries)
		{
			try
			{
                // FileMode.Open throws when the file does not exist. The stream is closed after
                // AddImage has read it.
                using (var inputFileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    binaries.AddImage(inputFileStream);
                }
			}
			catch (Exception e)
			{
				_logger.FetchFileError(e);
				// Rethrowing lets the caller's loop stop and log its own category of error.
				throw;
			}
		}
	}
}
