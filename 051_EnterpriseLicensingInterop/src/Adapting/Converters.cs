/*
 * Maps the interop licensing structures to the common licensing types. Nested data is converted
 * piece by piece: serial numbers, owner details and `FILETIME` pairs each have their own helper. A
 * status is turned into a `StatusInfo` by first copying each key pointer's structure out of
 * unmanaged memory, then converting it to a nullable `CheckInfo`. None of these methods frees the
 * unmanaged memory they read.
 */
using System;
using System.Runtime.InteropServices;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Utilities;
using IL2O = Licensing2.Interop;

namespace Enterprise.Licensing.Interop.Adapting
{
	public static class Converters
	{
		public static KeySerialNumber KeySerialNumber2KeySerialNumber(IL2O.KeySerialNumber source)
		{
			return new KeySerialNumber
				{
					ApplicationId = source.appId,
					MemberId = source.memberId,
					SerialNumber = source.serialNumber,
				};
		}

		public static OwnerInfo LicenseOwnerInfo2OwnerInfo(IL2O.LicenseOwnerInfo source)
		{
			return new OwnerInfo
				{
					Address = source.bstrAddress,
					City = source.bstrCity,
					CompanyName = source.bstrCompanyName,
					Country = source.bstrCountry,
					Email = source.bstrEMail,
					Fax = source.bstrFax,
					LicenseOwner = source.bstrLicenseOwner,
					Phone = source.bstrPhone,
					Site = source.bstrSite,
				};
		}

		/// <summary>
		/// A null input gives a null `CheckInfo`. Otherwise both `FILETIME` dates go through
		/// `ConvertFileTime` and then `FiletimeConverter`, and the owner and serial number use the
		/// helpers above.
		/// </summary>
		public static CheckInfo? LicensingCheckInfo2CheckInfo(IL2O.LicensingCheckInfo? source)
		{
			return source == null
			       	? (CheckInfo?)null
			       	: new CheckInfo
			       		{
			       			InvalidityReason = source.Value.invalidityReason,
			       			KeyExpirationDate = FiletimeConverter.FileTime2DateTime(ConvertFileTime(source.Value.keyExpDate)),
			       			KeyInstallationDate =
			       				FiletimeConverter.FileTime2DateTime(ConvertFileTime(source.Value.keyInstallationDate)),
			       			KeyLifespan = source.Value.keyLifeSpan,
			       			KeyType = source.Value.keyType,
			       			LicenseCount = source.Value.licenseCount,
			       			LicenseOwnerInfo = LicenseOwnerInfo2OwnerInfo(source.Value.LicenseOwnerInfo),
			       			ProductName = source.Value.bstrProductName,
			       			SerialNumber = KeySerialNumber2KeySerialNumber(source.Value.serialNumber),
			       			SupportInfo = source.Value.bstrSupportInfo,
			       		};
		}

		/// <summary>
		/// A zero pointer yields null, meaning no key. Otherwise the structure is copied out of
		/// unmanaged memory; the memory itself is left for the caller to release.
		/// </summary>
		public static IL2O.LicensingCheckInfo? UnmarshalLicensingCheckInfo(IntPtr source)
		{
			return source != IntPtr.Zero
			       	? new IL2O.LicensingCheckInfo?(
			       	  	(IL2O.LicensingCheckInfo)Marshal.PtrToStructure(source, typeof (IL2O.LicensingCheckInfo)))
			       	: null;
		}

		/// <summary>
		/// The active and reserved keys are pointers; each one that is zero becomes a null
		/// `CheckInfo` in the result.
		/// </summary>
		public static StatusInfo LicensingStatus2StatusInfo(IL2O.LicensingStatus source)
		{
			return new StatusInfo
				{
					ActiveKey = LicensingCheckInfo2CheckInfo(UnmarshalLicensingCheckInfo(source.activeKey)),
					ReservedKey = LicensingCheckInfo2CheckInfo(UnmarshalLicensingCheckInfo(source.reservedKey)),
					DaysTillExpirationDate = source.daysTillExpirationDate,
					FunctionalityLevel = source.functionalityLevel,
					InvalidityReason = source.invalidityReason,
					LicenseExpirationDate = FiletimeConverter.FileTime2DateTime(ConvertFileTime(source.licenseExpDate)),
				};
		}

		/// <summary>
		/// Copies the high and low 32-bit halves unchanged; the overload below does the reverse.
		/// </summary>
		public static FileTime ConvertFileTime(IL2O._FILETIME filetime)
		{
			return new FileTime { HighDateTime = filetime.dwHighDateTime, LowDateTime = filetime.dwLowDateTime };
		}

		public static IL2O._FILETIME ConvertFileTime(FileTime filetime)
		{
			return new IL2O._FILETIME { dwHighDateTime = filetime.HighDateTime, dwLowDateTime = filetime.LowDateTime };
		}
	}
}
