/*
 * Relays OnLicensingStatusChanged calls to the LicensingStatusChanged event, which starts with
 * Actions.DoNothing attached so raising it needs no null check.
 */
using System;

using Enterprise.Common;

namespace Enterprise.Licensing.LicensingStatus
{
    public class LicensingStatusManager : ILicensingStatusManager, ILicensingStatusProvider
    {
        #region Public Events and Methods

        public event Action LicensingStatusChanged = Actions.DoNothing;

        public void OnLicensingStatusChanged()
        {
            LicensingStatusChanged();
        }

        #endregion
    }
}
