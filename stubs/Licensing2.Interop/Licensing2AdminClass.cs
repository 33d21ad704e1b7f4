// Stand-in for the licensing engine's COM interop assembly (Licensing2.Interop): the engine object.
// Key verification lives in the native engine, which cannot be had here, so this engine refuses
// every key and reports that no valid licence is installed: nothing passes a licence check.
using System;
using System.Runtime.InteropServices;

namespace Licensing2.Interop
{
    public class Licensing2AdminClass : ILicensing2Admin, ILicensing2Ctrl, ILicensing2Monitor
    {
        private readonly object _syncRoot = new object();
        private ILicensing2Storage _storage;
        private Licensing2UpdateInfo _updateInfo;
        private ILicensing2Events _sink;

        public ILicensing2KeyOperationStatus ReplaceActiveKey(byte[] keyData)
        {
            return Refuse(keyData);
        }

        public ILicensing2KeyOperationStatus AppendKey(byte[] keyData)
        {
            return Refuse(keyData);
        }

        /// <summary>No key is ever installed, so there is nothing to remove.</summary>
        public void RemoveKeys()
        {
        }

        public void RemoveReservedKey()
        {
        }

        public void Init(ILicensing2Storage storage, string applicationInfo, Licensing2UpdateInfo updateInfo)
        {
            if (storage == null) throw new ArgumentNullException("storage");
            lock (_syncRoot)
            {
                // The stored blob is read as the native engine does; no key in it can be verified.
                storage.Read();
                _storage = storage;
                _updateInfo = updateInfo;
            }
        }

        public void SetNotificationSink(ILicensing2Events sink)
        {
            lock (_syncRoot)
            {
                _sink = sink;
            }
        }

        public void Shutdown()
        {
            lock (_syncRoot)
            {
                _sink = null;
                _storage = null;
                _updateInfo = null;
            }
        }

        public IntPtr GetStatusInfo()
        {
            var status = new LicensingStatus
                {
                    functionalityLevel = LicensingFunctionalityLevel.LicenseAbsent,
                    invalidityReason = LicensingInvalidityReason.LicensingKeyTypeMissingKey,
                };
            var pointer = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(LicensingStatus)));
            Marshal.StructureToPtr(status, pointer, false);
            return pointer;
        }

        public int IsFunctional
        {
            get { return 0; }
        }

        public int IsUpdateAllowed
        {
            get { return 0; }
        }

        public void Reload(Licensing2UpdateInfo updateInfo)
        {
            SetUpdateInfo(updateInfo);
        }

        public void SetUpdateInfo(Licensing2UpdateInfo updateInfo)
        {
            lock (_syncRoot)
            {
                _updateInfo = updateInfo;
            }
        }

        private ILicensing2KeyOperationStatus Refuse(byte[] keyData)
        {
            lock (_syncRoot)
            {
                if (_storage == null)
                {
                    return new KeyOperationResult(KeyOperationStatusCode.kscLicensingStateNotInitialized);
                }
            }
            // An empty key is malformed; any other key cannot be verified without the native engine.
            return new KeyOperationResult(keyData == null || keyData.Length == 0
                                              ? KeyOperationStatusCode.kscBadKeyDataStream
                                              : KeyOperationStatusCode.kscCryptoOperationFailure);
        }

        private sealed class KeyOperationResult : ILicensing2KeyOperationStatus
        {
            public KeyOperationResult(KeyOperationStatusCode code)
            {
                OperationCode = code;
            }

            public KeyOperationStatus Successful
            {
                get { return KeyOperationStatus.ksOperationDeclined; }
            }

            public KeyOperationStatusCode OperationCode { get; private set; }
        }
    }
}
