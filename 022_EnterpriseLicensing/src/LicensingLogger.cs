/*
 * Turns licensing events into text messages and writes each one to a component logger, tagged with
 * the matching LicensingEventType. Key and status events use fixed English format strings, and the
 * operation result or status info is appended after a newline. Error events take their format
 * strings from localized resources and pass the exception as the format argument. All formatting
 * goes through one helper that uses the invariant culture.
 */
using System;
using System.Globalization;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Logging;
using Enterprise.Common.Localizing;

namespace Enterprise.Licensing
{
	/// <summary>
	/// Logger of licensing events.
	/// </summary>
	public interface ILicensingLogger
	{
		void KeyAdded(LicenseOperationResult operationResult);
		void AdditionalKeyAdded(LicenseOperationResult operationResult);
		void KeyRemoved();
		void AdditionalKeyRemoved();
		void StatusRequested(LicensingStatusInfo statusInfo);
		void Fetched(LicensingStatusInfo statusInfo);
		void FetchError(Exception e);
		void FetchFileError(Exception e);
		void FetchRegistryError(Exception e);
		void FetchBlacklistError(Exception e);
	}

	/// <summary>
	/// Logger log newa event about licensing events.
	/// </summary>
	public class LicensingLogger : ILicensingLogger
	{
		private readonly IComponentLogger<LicensingEventType> _logger;
		private readonly IResourceProvider _resourceProvider;

		public LicensingLogger(IComponentLogger<LicensingEventType> logger, IResourceProvider resourceProvider)
		{
            AdvancedGuard.CheckValuesNotNull(new { logger, resourceProvider });
			_logger = logger;
			_resourceProvider = resourceProvider;
		}

		#region ILicensingLogger Members

		public void KeyAdded(LicenseOperationResult operationResult)
		{
			// The operation result is inserted at {0} through its string conversion.
			LogMessage(LicensingEventType.KeyAdded, "License key added.\n{0}", operationResult);
		}

		public void AdditionalKeyAdded(LicenseOperationResult operationResult)
		{
			LogMessage(LicensingEventType.AdditionalKeyAdded, "Additional license key added.\n{0}", operationResult);
		}

		public void KeyRemoved()
		{
			// No arguments are passed, so the params array is empty and the text has no
			// placeholders.
			LogMessage(LicensingEventType.KeyRemoved, "License key removed");
		}

		public void AdditionalKeyRemoved()
		{
			LogMessage(LicensingEventType.AdditionalKeyRemoved, "Additional license key removed");
		}

		public void StatusRequested(LicensingStatusInfo statusInfo)
		{
			LogMessage(LicensingEventType.StatusRequested, "Licensing status requested.\n{0}", statusInfo);
		}

		public void Fetched(LicensingStatusInfo statusInfo)
		{
			LogMessage(LicensingEventType.Fetched, "Licensing data fetched.\n{0}", statusInfo);
		}

		public void FetchError(Exception e)
		{
			// The localized text is used as a format string. The exception fills {0} if the text
			// has one, and malformed braces in the resource would make String.Format throw
			// FormatException.
			LogMessage(LicensingEventType.FetchError, EnterpriseResourcesStringsResourceProviderHelper.GetString_Licensing_FetchError(_resourceProvider), e);
		}

		public void FetchFileError(Exception e)
		{
			LogMessage(LicensingEventType.FetchFileError, EnterpriseResourcesStringsResourceProviderHelper.GetString_Licensing_FetchFileError(_resourceProvider), e);
		}

		public void FetchRegistryError(Exception e)
		{
			LogMessage(LicensingEventType.FetchRegistryError, EnterpriseResourcesStringsResourceProviderHelper.GetString_Licensing_FetchRegistryError(_resourceProvider), e);
		}

		public void FetchBlacklistError(Exception e)
		{
			LogMessage(LicensingEventType.FetchBlacklistError, EnterpriseResourcesStringsResourceProviderHelper.GetString_Licensing_FetchBlacklistError(_resourceProvider), e);
		}

		#endregion

		/// <summary>
		/// The invariant culture makes numbers and dates in the arguments format the same way
		/// whatever the thread's culture is.
		/// </summary>
		private void LogMessage(LicensingEventType eventType, string formatString, params object[] arguments)
		{
			_logger.Write(String.Format(CultureInfo.InvariantCulture, formatString, arguments), eventType);
		}
	}
}
