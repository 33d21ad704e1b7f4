/*
 * Reads and writes per-store registry keys under the information store service in HKLM. A store
 * counts as mounted when its key exists; the key is built from server name, store type and GUID.
 * The virus-scan flag is an integer value in that same key.
 */
using System;
using Enterprise.Configuration.ClientHolder.Helpers;
using Microsoft.Win32;

namespace Configuration.SecurityForExchange.ExchangeServer
{
    public static class ExchangeStoreRegistryUtils
    {
        public static bool TrySetVirusScanEnabledValue(
            Guid storeGuid,
            ExchangeStoreType storeType,
            string exchangeServerName,
            bool virusScanEnabledValue)
        {
            string exchangeStoreRegistryKeyName = GetExchangeStoreRegistryKeyName(storeType, storeGuid, exchangeServerName);
            // The key is opened writable; if it is missing, the method returns false without
            // creating it.
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(exchangeStoreRegistryKeyName, true))
            {
                if (regKey == null)
                {
                    return false;
                }

                // A missing value counts as enabled (1). The method returns true only when it
                // writes: current 1 with requested false writes 0 and returns true, while
                // requested true returns false.
                bool isCurrentVirusScanEnabled = Convert.ToBoolean(regKey.GetValue("VirusScanEnabled", Convert.ToInt32(true)));
                if (isCurrentVirusScanEnabled == virusScanEnabledValue)
                {
                    return false;
                }
                
                regKey.SetValue("VirusScanEnabled", Convert.ToInt32(virusScanEnabledValue));
                return true;
            }
        }
        public static bool IsStoreMounted(
            Guid storeGuid,
            ExchangeStoreType storeType,
            string exchangeServerName)
        {
            string exchangeStoreRegistryKeyName = GetExchangeStoreRegistryKeyName(storeType, storeGuid, exchangeServerName);
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(exchangeStoreRegistryKeyName, false))
            {
                return regKey != null;
            }
        }

        #region Private methods

        private static string GetExchangeStoreRegistryKeyName(ExchangeStoreType storeType, Guid storeGuid, string exchangeServerName)
        {
            // The key path joins the server name with the store type's enum name and the GUID in
            // its default hyphenated form, as type-guid.
            return string.Format(@"System\CurrentControlSet\Services\MSExchangeIS\\{0}\\{1}-{2}", exchangeServerName, storeType, storeGuid);
        }

        #endregion
    }
}
