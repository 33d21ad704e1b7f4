/*
 * Reads the bases' consistency, issue date and blacklist files through an updater service created
 * from a guarded factory. Every property read creates a new updater for that single query. Update
 * raises the Updated event with a flag saying whether consistency is guaranteed, and
 * LicensingDataFetcher subscribes to that event to refresh. RefreshLicensingStatus turns its
 * argument into that flag, raises Updated, and then raises LicensingStatusRefreshed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Licensing.LicensingStatus;

namespace Enterprise.Licensing
{
	using Updater.BusinessRules;
	using Updater.Service;
	using IConfigurationContainer = Updater.BusinessRules.Interfaces.IConfigurationContainer;

	public delegate void BasesPropertiesUpdatedHandler(bool basesConsistencyIsGuaranteed);

	/// <summary>
	/// Base accessor interface.
	/// </summary>
	public interface IBasesProperties
	{
		bool IsConsistent { get; }
		DateTime IssueDate { get; }
		IEnumerable<string> BlackLists { get; }
		event BasesPropertiesUpdatedHandler Updated;
	}

	/// <summary>
	/// Working with viligence bases.
	/// </summary>
	public class TerminalBaseProperties : IBasesProperties, ILicensingStatusRefresher
	{
		private readonly IConfigurationContainer _updaterConfiguration;
		private readonly IGuardedResource<IUpdaterService1Factory> _updaterServiceFactory;
		private readonly string _tracelog;
        /// <summary>
        /// Initialised with a no-op handler, so raising it never meets a null delegate; the public
        /// Updated event forwards to this one.
        /// </summary>
        private event BasesPropertiesUpdatedHandler InternalUpdated = Actions.DoNothing;

		public TerminalBaseProperties(IConfigurationContainer updaterConfiguration, IGuardedResource<IUpdaterService1Factory> updaterServiceFactory, string tracelog)
		{
			_updaterConfiguration = Guard.GetNotNull(updaterConfiguration, "updaterConfiguration");
			_updaterServiceFactory = Guard.GetNotNull(updaterServiceFactory, "updaterServiceFactory");
			_tracelog = Guard.GetNotNull(tracelog, "tracelog");
		}

		#region IBasesProperties Members

		public bool IsConsistent
		{
			get
			{
				// Each read creates a fresh updater inside InvokeWith and checks the local bases
				// against the application settings.
				return _updaterServiceFactory.InvokeWith(factory => GetBases(factory).WorkingSet.CheckLocalBases(_updaterConfiguration.ApplicationSettings));
			}
		}

		public DateTime IssueDate
		{
			get
			{
				return _updaterServiceFactory.InvokeWith(factory => GetBases(factory).WorkingSet.GetUpdateDate(_updaterConfiguration.ApplicationSettings));
			}
		}

		public IEnumerable<string> BlackLists
		{
			get
			{
				return _updaterServiceFactory.InvokeWith(
						factory => 
						GetBases(factory).WorkingSet.GetBlacklistFiles(_updaterConfiguration.ApplicationSettings)
                                         .Select(filename => Path.Combine(_updaterConfiguration.ApplicationSettings.WorkingDirectory, filename))
                );

			}
		}

		public event BasesPropertiesUpdatedHandler Updated
		{
			add { InternalUpdated += value; }
			remove { InternalUpdated -= value; }
		}

		#endregion

		#region ILicensingStatusRefresher Members

		public void RefreshLicensingStatus(bool checkBasesConsistency)
		{
			// For example, RefreshLicensingStatus(true) calls Update(false), and the fetcher
			// negates that back into a refresh that checks consistency.
			var basesConsistencyIsGuaranteed = !checkBasesConsistency;
            Update(basesConsistencyIsGuaranteed);
			// Raised only after all Updated subscribers have returned, since the event is invoked
			// synchronously.
			LicensingStatusRefreshed();
		}

		public event Action LicensingStatusRefreshed = Actions.DoNothing;
        #endregion

		public void Update(bool basesConsistencyIsGuaranteed) {
			InternalUpdated(basesConsistencyIsGuaranteed);
		}

		private IBasesSet GetBases(IUpdaterService1Factory factory)
		{
			// The trace log file name is passed to every updater that is created.
			return factory.CreateUpdater(new UpdaterServiceSettings {TracelogFilename = _tracelog}).Bases;
		}
	}
}
