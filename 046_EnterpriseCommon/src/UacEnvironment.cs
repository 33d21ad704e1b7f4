/*
 * Reports whether UAC is on by reading EnableLUA under the machine policy key and converting it to
 * bool, so any nonzero value counts as enabled.
 */
using System;
using Microsoft.Win32;

namespace Enterprise.Common
{
    public class UacEnvironment : IUacEnvironment
    {
        #region Private Constants

        private const string UacKeyName = @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\Policies\System";
        private const string UacValueName = "EnableLUA";
        private const int DefaultUacEnabledValue = 0;

        #endregion

        #region IUacEnvironment Members

        public bool IsUacEnabled
        {
            get
            {
                // A missing value yields the default 0, and a missing key yields null;
                // Convert.ToBoolean turns both into false.
                return Convert.ToBoolean(Registry.GetValue(UacKeyName, UacValueName, DefaultUacEnabledValue));
            }
        }

        #endregion
    }
}
