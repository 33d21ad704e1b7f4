/*
 * Reads string values from a chosen registry view, 32-bit or 64-bit, by calling the Win32 registry
 * API directly with WOW64 access flags. The two public methods differ only in the flag they pass
 * to GetValue. GetValue opens the key under the hive's predefined handle, reads one value into a
 * 1024-character buffer and closes the key in finally. A failure to open the key or read the value
 * gives an empty string; null names and an unmapped hive throw.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace Enterprise.Common
{
    public static class SpecificBitnessRegistryExtensions
    {
        [DllImport("Advapi32.dll")]
        private static extern uint RegOpenKeyEx(UIntPtr keyHandle, string subKeyName, uint options, SecurityAccessFlags samDesired, out int result);

        [DllImport("Advapi32.dll")]
        private static extern uint RegCloseKey(int keyHandle);

        [DllImport("advapi32.dll")]
        private static extern int RegQueryValueEx(int keyHandle, string propertyName, int reserved, out uint storedDataType, StringBuilder valueBuffer, ref uint bufferSize);

        [Flags]
        private enum SecurityAccessFlags
        {
            /// <summary>
            /// These are the Win32 access-right values KEY_QUERY_VALUE, KEY_WOW64_64KEY and
            /// KEY_WOW64_32KEY.
            /// </summary>
            QueryValue = 0x0001,
            Wow6464Key = 0x0100,
            Wow6432Key = 0x0200,
        }

        /// <summary>
        /// The numbers are the Win32 predefined handles for HKEY_CLASSES_ROOT, HKEY_CURRENT_USER
        /// and HKEY_LOCAL_MACHINE. Any other RegistryKey makes the dictionary lookup throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<RegistryKey, UIntPtr> HiveRootKeyToHiveMap = new Dictionary<RegistryKey, UIntPtr>
                                                                    {
                                                                        { Registry.ClassesRoot, new UIntPtr(0x80000000u) },
                                                                        { Registry.CurrentUser, new UIntPtr(0x80000001u) },
                                                                        { Registry.LocalMachine, new UIntPtr(0x80000002u) }
                                                                    };

        public static string Get32BitValueOn64BitSystem(this RegistryKey hiveRootKey, string keyName, string propertyName)
        {
            // Wow6432Key forces the 32-bit view, even when the calling process is 64-bit.
            return GetValue(hiveRootKey, keyName, propertyName, SecurityAccessFlags.QueryValue | SecurityAccessFlags.Wow6432Key);
        }

        public static string GetValueIgnoreBitness(this RegistryKey hiveRootKey, string keyName, string propertyName)
        {
            // Wow6464Key forces the 64-bit view, so a 32-bit process still reads the native 64-bit
            // keys.
            return GetValue(hiveRootKey, keyName, propertyName, SecurityAccessFlags.QueryValue | SecurityAccessFlags.Wow6464Key);
        }

        private static string GetValue(RegistryKey hiveRootKey, string keyName, string propertyName, SecurityAccessFlags options)
        {
            Guard.CheckNotNull(keyName, "keyName");
            Guard.CheckNotNull(propertyName, "propertyName");

            // Zero marks a key that was never opened, so finally closes only a handle that
            // RegOpenKeyEx actually filled.
            var keyHandle = 0;
            try
            {
                const uint success = 0;
                var result = RegOpenKeyEx(HiveRootKeyToHiveMap[hiveRootKey], keyName, 0, options, out keyHandle);
                if (result != success)
                {
                    // A nonzero Win32 error code, for example for a missing key, becomes an empty
                    // string.
                    return string.Empty;
                }

                const int registryBufferSize = 1024;
                var resultBuffer = new StringBuilder(registryBufferSize);
                // A value larger than this buffer makes RegQueryValueEx return a nonzero code, so
                // the method returns an empty string.
                var bufferSize = (uint)registryBufferSize;
                uint storedType;
                var regQueryValueResult = RegQueryValueEx(keyHandle, propertyName, 0, out storedType, resultBuffer, ref bufferSize);

                return regQueryValueResult == success ? resultBuffer.ToString() : string.Empty;
            }
            finally
            {
                if (keyHandle != 0)
                {
                    RegCloseKey(keyHandle);
                }
            }
        }
    }
}
