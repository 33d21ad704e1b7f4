/*
 * Exposes backup settings. The SQL server and database name come from the deployment
 * configuration, and the storage limits come from ConfigurationSubset. ConfigurationSubset must be
 * assigned before any limit property is read, otherwise an InvalidOperationException is thrown.
 * The megabyte size limit is also converted to bytes here.
 */
using System;
using Enterprise.Common;
using QuarantineBackup.Adapters.LegacyInterop;
using IBackupConfigurationSubsetV12 = Enterprise.Configuration.Subsets.Backup.IBackupConfigurationSubset;
using IDeploymentInfoConfigurationSubset = Enterprise.Configuration.Subsets.DeploymentInformation.IBackendDatabaseConfiguration;

namespace BackupServices
{
	public class BackupConfiguration : IBackupConfiguration
	{
		private readonly IDeploymentInfoConfigurationSubset _backendDatabaseConfiguration;

		public BackupConfiguration(IDeploymentInfoConfigurationSubset backendDatabaseConfiguration)
		{
			AdvancedGuard.CheckValuesNotNull(backendDatabaseConfiguration);
			_backendDatabaseConfiguration = backendDatabaseConfiguration;
		}

		/// <summary>
		/// Can be set after construction, and every limit getter below checks it for null first.
		/// </summary>
		public IBackupConfigurationSubsetV12 ConfigurationSubset { get; set; }

		public string SqlServerName
		{
			get { return _backendDatabaseConfiguration.SqlServerName; }
		}

		public string DatabaseName
		{
			get { return _backendDatabaseConfiguration.DatabaseName; }
		}

		public ulong MaxNumberOfStoredObjects
		{
			get
			{
				CheckConfigurationSubset("MaxNumberOfStoredObjects");
				return (ulong) ConfigurationSubset.MaxObjectsInStore;
			}
		}

		public int MaxDaysSpentInStorage
		{
			get
			{
				CheckConfigurationSubset("MaxDaysSpentInStorage");
				return ConfigurationSubset.MaxDaysSpentInStorage;
			}
		}

		public ulong MaxStorageSize
		{
			get
			{
				CheckConfigurationSubset("MaxStorageSize");
				// The multiplication happens in ulong after the cast, so 500 MB yields 524288000
				// bytes.
				return (ulong)ConfigurationSubset.MaxStorageSizeInMegaBytes * 1048576 /* 1024 * 1024 */;
			}
		}

		public int MaxPendingObjectsInQueue
		{
			get
			{
				CheckConfigurationSubset("MaxPendingObjectsInQueue");
				return ConfigurationSubset.MaxPendingObjectsInQueue;
			}
		}

		/// <summary>
		/// These two are plain settable values with no validation, and unlike the limits they do
		/// not depend on ConfigurationSubset.
		/// </summary>
		public uint IntervalBetweenObjectInsertionAttempts { get; set; }
		
		public uint ObjectInsertionAttemptsNumber { get; set; }

		/// <summary>
		/// Throws InvalidOperationException, with the requested property's name in the message,
		/// when ConfigurationSubset is null.
		/// </summary>
		private void CheckConfigurationSubset(string propertyName)
		{
			Guard.CheckNotNull(
				ConfigurationSubset, 
				() => new InvalidOperationException("BackupConfiguration.ConfigurationSubset should have been set to non-null value before getting property" + 
				                                    propertyName + "."));
		}
	}
}
