/*
 * Collects named values for one quarantined object through its indexer; Save then builds a typed
 * metadata payload from them, serializes it and passes it to the inserter with the store object.
 * All values must be set before Save, and ObjectInStore must hold an IStoreObject by then. Missing
 * values get defaults. The verdict comes from the virus or spam scan result through a static
 * string map. The size on disk is rounded up to whole clusters. The time provider, parser and
 * inserter all come from the arguments given at construction.
 */
using System;
using System.Collections.Generic;
using BackupServices.ClientFacade;
using BackupServices.ClientFacade.QuarantineBackupMetadata;
using Enterprise.Backup.MetadataStore;
using Enterprise.Common;
using Enterprise.ObjectStore;
using Exchange.Scanning.Antispam.Interfaces;
using QuarantineBackup.Adapters.LegacyInterop;
using MetadataProperties = BackupServices.ClientFacade.BackupColumnNames;
using QuarantineBackupMetadata = BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
	internal class SaveableObject : ISaveableObject
	{
		#region Constructors

		/// <summary>
		/// Null arguments are rejected here, so Save can use the provider, parser and inserter
		/// without further checks.
		/// </summary>
		public SaveableObject(SaveableObjectArguments saveableObjectArguments)
		{
			AdvancedGuard.CheckValuesNotNull(new { saveableObjectArguments });

			_saveableObjectArguments = saveableObjectArguments;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Reading a name that was never set throws KeyNotFoundException. Setting a name again
		/// overwrites its value. Names are case-sensitive.
		/// </summary>
		public object this[string name]
		{
			get { return _objectValues[name]; }
			set { _objectValues[name] = value; }
		}

		public object ObjectInStore { get; set; }

		#endregion

		#region Public Methods

		public void Save()
		{
			// A null ObjectInStore passes the cast and then fails at Size; any object that is not
			// an IStoreObject throws InvalidCastException.
			var store = (IStoreObject)ObjectInStore;
			var sizeOnDisc = store.Size;

			var roundedFileSizeInBytes = CalculateFileSizeOnDisc(sizeOnDisc);
			// Captured once, so every missing date field defaults to the same instant.
			var currentUtcTime = _saveableObjectArguments.CurrentTimeProvider.GetCurrentUtcTime();

			// Missing or null values fall back to empty strings, an empty Guid, or the current UTC
			// time. Type has no usable default: an unset Type means parsing an empty string, which
			// throws. Type is read by the names of the BackupObjectType the backupers set (one value
			// prints under any of its aliases) and kept as the MetadataType of the same value.
			var metadata = new QuarantineMetadataPayload
			               	{
								StoreObjectId = store.Id,
			               		TimeSent = GetDateTimeValue(MetadataProperties.TimeSent, currentUtcTime),
			               		Subject = GetValue(MetadataProperties.Subject, String.Empty),
			               		Verdict = GetVerdict(),
			               		CcAddresses = GetValue(MetadataProperties.Cc, String.Empty),
			               		EngineDatabaseCreationTime = GetDateTimeValue(MetadataProperties.EngineBaseCreationTime, currentUtcTime),
			               		Path = GetValue(MetadataProperties.Path, String.Empty),
			               		FromAddress = GetValue(MetadataProperties.FromAddress, String.Empty),
			               		ObjectName = GetValue(MetadataProperties.ObjectName, String.Empty),
			               		Virus = GetValue(MetadataProperties.Virus, String.Empty),
			               		RoundedSize = roundedFileSizeInBytes,
			               		Size = sizeOnDisc,
			               		Source = IsFromAntivirus ? MetadataSource.Antivirus : MetadataSource.Antispam,
			               		TimeReceived = GetDateTimeValue(MetadataProperties.TimeReceived, currentUtcTime),
			               		TimeAdded = _saveableObjectArguments.CurrentTimeProvider.GetCurrentUtcTime(),
			               		ToAddresses = GetValue(MetadataProperties.ToAddresses, String.Empty),
			               		Type = (QuarantineBackupMetadata.MetadataType)Enum.Parse(typeof(BackupObjectType), GetValue(MetadataProperties.Type, String.Empty)),
			               		VirtualServerName = GetValue(MetadataProperties.VirtualServerName, String.Empty),
			               		ClusterName = GetValue(MetadataProperties.ClusterName, String.Empty),
			               		ServerHostName = GetValue(MetadataProperties.ServerHostName, String.Empty),
			               		InstallationId = GetValue(MetadataProperties.InstallationId, Guid.Empty)
			               	};

			// The payload is serialized before insertion, so a payload that fails to serialize
			// inserts nothing.
			var payloadAsXml = _saveableObjectArguments.TypedMetadataParser.SerializeTypedMetadata(metadata);
			_saveableObjectArguments.QuarantineBackupInserter.InsertObject(store, new Metadata {Xml = payloadAsXml});
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// True whenever the virus scan result key exists, even with a null value; otherwise the
		/// source is recorded as antispam.
		/// </summary>
		private bool IsFromAntivirus
		{
			get { return _objectValues.ContainsKey(MetadataProperties.VirusScanResult); }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Rounds up to whole 4096-byte clusters, using decimal division so large sizes keep an
		/// exact quotient. Example: 5000 bytes gives ceiling(1.22) = 2 clusters, which is 8192
		/// bytes; 4096 stays 4096, and 0 stays 0.
		/// </summary>
		private static long CalculateFileSizeOnDisc(long fileActualSize)
		{
			return (long)Math.Ceiling(fileActualSize / (decimal)ClusterSize) * ClusterSize;
		}

		/// <summary>
		/// The virus result wins when both results are present. If neither key exists, the spam
		/// lookup throws KeyNotFoundException, and a null result throws at ToString. Lookup uses
		/// the result's string form, so an enum status matches by its name.
		/// </summary>
		private VerdictCodes GetVerdict()
		{
			object scanResult;
			if ( !_objectValues.TryGetValue(MetadataProperties.VirusScanResult, out scanResult))
			{
				scanResult = _objectValues[MetadataProperties.SpamScanResult];
			}

			VerdictCodes verdictCode;
			if ( ScanResultToVerdictCodeMap.TryGetValue(scanResult.ToString(), out verdictCode))
			{
				return verdictCode;
			}

			throw new ApplicationException("Unexpected scanResult:"+scanResult);
		}

		/// <summary>
		/// A Utc value passes through unchanged; Local or Unspecified values are treated as local
		/// time and shifted to UTC.
		/// </summary>
		private DateTime GetDateTimeValue(string key, DateTime defaultValue)
		{
			return GetValue(key, defaultValue).ToUniversalTime();
		}

		/// <summary>
		/// A missing key or a null value gives the default; any other value goes through
		/// Convert.ChangeType, which throws if it cannot become T.
		/// </summary>
		private T GetValue<T>(string key, T defaultValue)
		{
			var retVal = defaultValue;
			object val;

			if (_objectValues.TryGetValue(key, out val))
			{
			    retVal = val == null ? defaultValue : (T) Convert.ChangeType(val, typeof (T));
			}

			return retVal;
		}

		#endregion

		#region Static Constructors
		/// <summary>
		/// Keys are strings, so antispam statuses and virus verdict constants share one map. Phish
		/// maps like Spam, and Gray maps like ProbableSpam. Every key must be distinct: the
		/// initializer adds entries one at a time, so a repeated key throws and the type fails to
		/// initialize.
		/// </summary>
		static SaveableObject()
		{
			var issueToVerdictCodeMap = new Dictionary<string, VerdictCodes>
			{
				{KasStatus.None.ToString(), VerdictCodes.AntispamCheckingIsNotComplete},
				{KasStatus.Invalid.ToString(), VerdictCodes.AntispamError},
				{KasStatus.Clean.ToString(), VerdictCodes.AntispamNotDetected},
				{KasStatus.Spam.ToString(), VerdictCodes.AntispamSpam},
				{KasStatus.Phish.ToString(), VerdictCodes.AntispamSpam},
				{KasStatus.Gray.ToString(), VerdictCodes.AntispamProbableSpam},
				{KasStatus.ProbableSpam.ToString(), VerdictCodes.AntispamProbableSpam},
				{KasStatus.Blacklisted.ToString(), VerdictCodes.AntispamBlacklisted},
				{VirusScanConsts.VirusScanVerdicts.Infected, VerdictCodes.Infected},
				{VirusScanConsts.VirusScanVerdicts.Disinfected, VerdictCodes.Disinfected},
				{VirusScanConsts.VirusScanVerdicts.Suspicious, VerdictCodes.Suspicious},
				{VirusScanConsts.VirusScanVerdicts.Corrupted, VerdictCodes.Corrupted},
				{VirusScanConsts.VirusScanVerdicts.AccessDenied, VerdictCodes.AccessDenied},
				{VirusScanConsts.VirusScanVerdicts.Failure, VerdictCodes.ScanError},
				{VirusScanConsts.VirusScanVerdicts.PasswordProtected, VerdictCodes.Protected},
				{VirusScanConsts.VirusScanVerdicts.TimedOut, VerdictCodes.TimedOut},
			};

			ScanResultToVerdictCodeMap = issueToVerdictCodeMap;
		}

		private static readonly IDictionary<string, VerdictCodes> ScanResultToVerdictCodeMap;

		#endregion

		#region Private Fields

		private const int ClusterSize = 4096;
		private readonly SaveableObjectArguments _saveableObjectArguments;

		private readonly Dictionary<string, object> _objectValues = new Dictionary<string, object>();
		#endregion
	}
}
