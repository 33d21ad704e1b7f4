/*
 * Exposes licensing status read from the monitor and changes license keys through the
 * administration interface, logging each outcome afterwards. Reading the status converts the
 * monitor's state anew on every call and logs it as a status request. Changing the active key
 * replaces or appends depending on whether an active key exists. Changing the additional key
 * requires an active key and removes any existing additional key before appending the new one.
 */
using System;
using System.IO;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Licensing.Interop;
using Enterprise.Common.Licensing;

namespace Enterprise.Licensing
{
	/// <summary>
	/// Facade to access real licensing subsystem.
	/// </summary>
	/// <remarks>
	/// Licensing provider is a facade for licensing.
	/// </remarks>
    public sealed class LicensingProvider : ILicensingProvider
	{
		private readonly ILicensingMonitor _licensingMonitor;
		private readonly ILicensingAdministration _licensingAdministration;
		private readonly IResourceProvider _resourceProvider;
		private readonly ILicensingLogger _logger;

		public LicensingProvider(ILicensingMonitor licensingMonitor, ILicensingAdministration licensingAdministration, ILicensingLogger logger, IResourceProvider resourceProvider)
		{
            AdvancedGuard.CheckValuesNotNull(new { logger, licensingMonitor, licensingAdministration, resourceProvider });
			_logger = logger;
			_licensingMonitor = licensingMonitor;
			_licensingAdministration = licensingAdministration;
			_resourceProvider = resourceProvider;
		}

	    #region ILicensingProvider Members

		public LicensingStatusInfo GetLicensingStatusInfo()
	    {
			// Key changes call this too, so each of them also logs a StatusRequested entry.
			return WithLogger(() => Converters.CreateLicensingStatusInfo(_licensingMonitor, _resourceProvider), _logger.StatusRequested);
		}

		public LicenseOperationResult ChangeActiveKey(byte[] key)
		{
			return WithLogger(() =>
			{
				var activeKeyInfo = GetLicensingStatusInfo();
				using (var stream = new MemoryStream(key))
				{
					// With an active key present the bytes replace it; with none, the same bytes
					// are appended.
					return activeKeyInfo.ActiveKey.IsExists ? _licensingAdministration.ReplaceActiveKey(stream) : _licensingAdministration.AppendKey(stream);
				}
			}, _logger.KeyAdded);
		}

		public LicenseOperationResult ChangeAdditionalKey(byte[] key)
		{
			return WithLogger(() =>
			{
				var activeKeyInfo = GetLicensingStatusInfo();
				if (!activeKeyInfo.ActiveKey.IsExists)
				{
					throw new InvalidOperationException("Active key not found");
				}
				if (activeKeyInfo.AdditionalKey.IsExists)
				{
					// If AppendKey below then throws, the previous additional key has already been
					// removed.
					_licensingAdministration.RemoveReservedKey();
				}
				using (var stream = new MemoryStream(key))
				{
					return _licensingAdministration.AppendKey(stream);
				}
			}, _logger.AdditionalKeyAdded);
		}

		public void RemoveActiveKey()
	    {
			// The log entry is written only if RemoveKeys returns normally.
			_licensingAdministration.RemoveKeys();
			_logger.KeyRemoved();
	    }

		public void RemoveAdditionalKey()
	    {
			_licensingAdministration.RemoveReservedKey();
			_logger.AdditionalKeyRemoved();
	    }

	    #endregion

		/// <summary>
		/// The log function runs only when the body succeeds; an exception from the body propagates
		/// and nothing is logged.
		/// </summary>
		private static T WithLogger<T>(Func<T> bodyFunction, Action<T> logFunction)
		{
			var result = bodyFunction();
			logFunction(result);
			return result;
		}
    }
}
