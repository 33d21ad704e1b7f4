// Stand-in for the licensing engine's COM interop assembly (Licensing2.Interop): the structures
// 051's converters read. LicensingStatus and LicensingCheckInfo travel as CoTaskMem blocks that the
// caller frees with Marshal.DestroyStructure and Marshal.FreeCoTaskMem.
using System;
using System.Runtime.InteropServices;

namespace Licensing2.Interop
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _FILETIME
    {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct KeySerialNumber
    {
        public uint memberId;
        public uint appId;
        public uint serialNumber;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct LicenseOwnerInfo
    {
        [MarshalAs(UnmanagedType.BStr)] public string bstrLicenseOwner;
        [MarshalAs(UnmanagedType.BStr)] public string bstrCompanyName;
        [MarshalAs(UnmanagedType.BStr)] public string bstrCountry;
        [MarshalAs(UnmanagedType.BStr)] public string bstrCity;
        [MarshalAs(UnmanagedType.BStr)] public string bstrAddress;
        [MarshalAs(UnmanagedType.BStr)] public string bstrPhone;
        [MarshalAs(UnmanagedType.BStr)] public string bstrFax;
        [MarshalAs(UnmanagedType.BStr)] public string bstrEMail;
        [MarshalAs(UnmanagedType.BStr)] public string bstrSite;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct LicensingCheckInfo
    {
        public KeySerialNumber serialNumber;
        public LicensingKeyType keyType;
        public uint keyLifeSpan;
        public _FILETIME keyInstallationDate;
        public _FILETIME keyExpDate;
        public LicensingInvalidityReason invalidityReason;
        public uint licenseCount;
        public LicenseOwnerInfo LicenseOwnerInfo;
        [MarshalAs(UnmanagedType.BStr)] public string bstrSupportInfo;
        [MarshalAs(UnmanagedType.BStr)] public string bstrProductName;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct LicensingStatus
    {
        public LicensingFunctionalityLevel functionalityLevel;
        public LicensingInvalidityReason invalidityReason;
        public _FILETIME licenseExpDate;
        public uint daysTillExpirationDate;
        /// <summary>Pointer to a LicensingCheckInfo, or zero when there is no active key.</summary>
        public IntPtr activeKey;
        /// <summary>Pointer to a LicensingCheckInfo, or zero when there is no reserved key.</summary>
        public IntPtr reservedKey;
    }
}
