// Stand-in for the licensing engine's COM interop assembly (Licensing2.Interop): the interfaces
// 051's adapters call, declared from those calls.
using System;

namespace Licensing2.Interop
{
    public interface ILicensing2KeyOperationStatus
    {
        KeyOperationStatus Successful { get; }
        KeyOperationStatusCode OperationCode { get; }
    }

    public interface ILicensing2Admin
    {
        ILicensing2KeyOperationStatus ReplaceActiveKey(byte[] keyData);
        ILicensing2KeyOperationStatus AppendKey(byte[] keyData);
        void RemoveKeys();
        void RemoveReservedKey();
    }

    /// <summary>The engine's persistent blob, kept by the host.</summary>
    public interface ILicensing2Storage
    {
        byte[] Read();
        void Write(byte[] data);
    }

    public interface ILicensing2Events
    {
        void OnLicensingStatusChange(ref LicensingStatus newStatus, LicensingFunctionalityLevel oldFuncLevel);
        void OnValidLicenseExpired();
        void OnValidLicenseJustBeforeExpired();
        void OnValidLicenseAboutExpiration(uint daysToGo);
        void OnTrialExpired();
        void OnTrialJustBeforeExpired();
        void OnTrialAboutExpiration(uint daysToGo);
        void OnLicenseExpired();
        void OnLicenseJustBeforeExpired();
        void OnLicenseAboutExpiration(uint daysToGo);
    }

    public interface ILicensing2Ctrl
    {
        void Init(ILicensing2Storage storage, string applicationInfo, Licensing2UpdateInfo updateInfo);
        void SetNotificationSink(ILicensing2Events sink);
        void Shutdown();
    }

    public interface ILicensing2Monitor
    {
        /// <summary>Returns a CoTaskMem block holding a LicensingStatus; the caller frees it.</summary>
        IntPtr GetStatusInfo();
        int IsFunctional { get; }
        int IsUpdateAllowed { get; }
        void Reload(Licensing2UpdateInfo updateInfo);
        void SetUpdateInfo(Licensing2UpdateInfo updateInfo);
    }

    public interface ILicensing2Binaries
    {
        void Clear();
        void AddImage(byte[] image);
        uint GetCount();
        byte[] GetImage(uint index);
    }

    /// <summary>The update state the engine checks keys against: bases date, blacklists, registry files.</summary>
    public interface Licensing2UpdateInfo
    {
        void GetUpdateState(out int consistency, out _FILETIME releaseDate);
        void SetUpdateState(int consistency, _FILETIME releaseDate);
        ILicensing2Binaries GetBlacklistsCollection();
        ILicensing2Binaries GetRegistryCollection();
    }
}
