/*
 * Base container that hands configuration to the updater engine. It holds the paths, log file name
 * and licensing key provider given at construction, plus settings subsets assigned later through
 * properties, and builds engine settings on demand. ApplicationSettings fills the shared settings
 * object with the working path, installation identifier and active key number on each read, so
 * InstallationIdentitySubset must be set before that property is read. Subclasses supply
 * CurrentBaseStats and call Save, which depends on SubsetSaver, to persist status changes.
 * ResultCode2Status turns a stored result code into a last-update state.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Logging;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Configuration.Subsets.Updates;
using Updater;
using Updater.Service;

namespace Enterprise.Updater.Tasks
{
	public abstract partial class ConfigurationContainer<TTaskSettings> : IExtendedConfigurationContainer, global::Updater.BusinessRules.Interfaces.IConfigurationContainer
		where TTaskSettings : class, IUpdaterTaskSettings
	{
		private readonly string _logFilename;

		private readonly string _workingPath;

		private readonly string _backupPath;

		private readonly IComponentLogger _componentLogger;

		private readonly ILicensingKeyDataProvider _keyDataProvider;

		/// <summary>
		/// Every constructor argument must be non-null. The subset properties below are not checked
		/// here and may still be null until they are assigned.
		/// </summary>
		protected ConfigurationContainer(ApplicationSettings applicationSettings, string logFilename, string workingPath, string backupPath, IComponentLogger componentLogger, ILicensingKeyDataProvider keyDataProvider)
		{
			_keyDataProvider = Guard.GetNotNull(keyDataProvider, "keyDataProvider");
			_workingPath = Guard.GetNotNull(workingPath, "workingPath");
			_backupPath = Guard.GetNotNull(backupPath, "backupPath");
			InternalApplicationSettings = Guard.GetNotNull(applicationSettings, "applicationSettings");
			_logFilename = Guard.GetNotNull(logFilename, "logFilename");
			_componentLogger = Guard.GetNotNull(componentLogger, "componentLogger");
		}

		public IProxySettings ProxySettings { get; set; }

		public IUpdaterConnectionSettingsSubset2 ConnectionSettings { get; set; }

		protected ApplicationSettings InternalApplicationSettings { get; set; }

		public IProxyAuthenticationSettings ProxyAuthenticationSettings { get; set; }

		public ISubsetSaver SubsetSaver { get; set; }

		public TTaskSettings TaskSubset { get; set; }

		public IInstallationIdentitySubset InstallationIdentitySubset { get; set; }

		public ApplicationSettings ApplicationSettings
		{
			get
			{
				// The same settings object is changed and returned on every read, so all callers
				// share one instance and see values refreshed from the current licensing key.
				InternalApplicationSettings.WorkingDirectory = _workingPath;
				InternalApplicationSettings.KeyFilesDirectory = _workingPath;
				InternalApplicationSettings.InstallationIdentifier = InstallationIdentitySubset.InstallationIdentifier;
				InternalApplicationSettings.SerialNumber = _keyDataProvider.GetLicensingKeyDataInfo().ActiveKey.Number;

				return InternalApplicationSettings;
			}
		}

		public UpdaterServiceSettings UpdaterServiceSettings
		{
			get
			{
				// A new settings object is built on each read, and only its trace log file name is
				// set.
				return new UpdaterServiceSettings
				   {
					   TracelogFilename = _logFilename
				   };
			}
		}

		public UpdateSettings UpdateSettings
		{
			get
			{
				return CreateUpdateSettings();
			}
		}

		public string DatabaseBackupPath
		{
			get { return _backupPath; }
		}

		public abstract global::Updater.BusinessRules.Interfaces.BasesStats CurrentBaseStats { get; set; }

		public virtual void SetResultCode(ResultCode resultCode)
		{
			_componentLogger.Write(EventSeverity.Info, string.Format("Update operation result code:  {0}", resultCode));
		}

		protected void Save()
		{
			// Save depends on SubsetSaver having been assigned before it is called.
			Guard.EnsureNotNull(SubsetSaver, "SubsetSaver");

			SubsetSaver.Save();
		}

		private static DefaultSourcesUsage GetDefaultSourcesUsage(IUpdateSourceSettings settings)
		{
			// Vendor maps to using default sources and denying others. UserSpecified, and any
			// other policy, maps to using default sources while ignoring others.
			switch (settings.UpdateSource)
			{
				case UpdateSourceUsagePolicy.Vendor:
					return DefaultSourcesUsage.UseDefaultSourcesDeniedUsingOthers;
				case UpdateSourceUsagePolicy.UserSpecified:
					return DefaultSourcesUsage.UseDefaultSourcesIgnoringOthers;
				default:
					return DefaultSourcesUsage.UseDefaultSourcesIgnoringOthers;
			}
		}

		protected static LastUpdateState ResultCode2Status(ResultCode? resultCode)
		{
			// Null means no update has run yet. NoError and NothingToUpdate both count as success,
			// Cancelled counts as a user cancel, and any other code counts as a failure; for
			// example, LicenseExpired becomes UpdatedWithFailure.
			if (resultCode == null)
			{
				return LastUpdateState.NoUpdatePerformed;
			}

			switch (resultCode.Value)
			{
				case ResultCode.NoError:
				case ResultCode.NothingToUpdate:
					return LastUpdateState.UpdatedSuccessfully;
				case ResultCode.Cancelled:
					return LastUpdateState.CanceledByUser;
				default:
					return LastUpdateState.UpdatedWithFailure;
			}
		}
	}
}
