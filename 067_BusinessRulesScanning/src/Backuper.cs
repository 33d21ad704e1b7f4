/*
 * Builds one backup record per scanned message. BackupMessage fills a saveable object from
 * BackupObjectInserter with the message's subject, addresses and times, the server's names and the
 * installation id. It then lets the caller's callback add scan data, attaches the original copy
 * and saves the record. BackupObjectInserter is not passed to the constructor, so it must be set
 * before BackupMessage is called.
 */
using System;
using System.IO;
using System.Linq;
using BackupServices.ClientFacade;
using Common;
using Enterprise.Common;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.ObjectStore;
using InterceptorContext;
using QuarantineBackup.Adapters.LegacyInterop;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// Puts a copy of a scanned message into the backup with the message's and the server's
	/// metadata; the caller adds what it knows of the scan.
	/// </summary>
	public abstract class Backuper
	{
		private readonly IExchangeServerEnvironment _serverEnvironment;
		private readonly IConfigurationManager _configurationManager;

		protected Backuper(IExchangeServerEnvironment serverEnvironment, IConfigurationManager configurationManager)
		{
			AdvancedGuard.CheckValuesNotNull(serverEnvironment, configurationManager);
			_serverEnvironment = serverEnvironment;
			_configurationManager = configurationManager;
		}

		public IBackupObjectInserter BackupObjectInserter { get; set; }

		protected void BackupMessage(IMessage message, IStoreObject originalCopy, Action<ISaveableObject> fillScanMetadata)
		{
			AdvancedGuard.CheckValuesNotNull(message, originalCopy, fillScanMetadata);

			var saveableObject = BackupObjectInserter.CreateSaveableObject();
			saveableObject[BackupColumnNames.Subject] = message.Subject;
			saveableObject[BackupColumnNames.FromAddress] = message.From;
			saveableObject[BackupColumnNames.ToAddresses] = message.To;
			saveableObject[BackupColumnNames.Cc] = message.Cc;
			saveableObject[BackupColumnNames.TimeSent] = message.SubmitTime;
			saveableObject[BackupColumnNames.TimeReceived] = message.DeliveryTime;
			saveableObject[BackupColumnNames.ServerHostName] = _serverEnvironment.ServerHostName;
			saveableObject[BackupColumnNames.VirtualServerName] = _serverEnvironment.VirtualServerName;
			// The installation id is loaded from configuration on each call rather than kept in a
			// field.
			saveableObject[BackupColumnNames.InstallationId] = _configurationManager.Load<IInstallationIdentitySubset>().InstallationIdentifier;
			// The callback runs after the standard columns are filled, so it can overwrite any of
			// them.
			fillScanMetadata(saveableObject);
			// The original content is attached before Save, so it is stored with this record.
			saveableObject.ObjectInStore = originalCopy;
			saveableObject.Save();
		}

		/// <summary>
		/// The subject with the characters a file name cannot hold replaced by '_', e.g. "a/b"
		/// gives "a_b.eml".
		/// </summary>
		protected static string CreateMessageFileName(string subject)
		{
			var invalidChars = Path.GetInvalidFileNameChars();
			// A null subject is treated as empty, which gives the file name ".eml".
			return new string((subject ?? string.Empty).Select(c => invalidChars.Contains(c) ? '_' : c).ToArray()) + ".eml";
		}
	}
}
