#region Using

using System;

#endregion

namespace Enterprise.Common.Licensing
{
    /// <summary>
    ///     Provides access to licensing interface.
    /// </summary>
    public interface ILicensingStatusRefresher
    {
        /// <summary>
        ///     This event is raised when license status refreshed.
        /// </summary>
        event Action LicensingStatusRefreshed;

        /// <summary>
        ///     Refreshes licensing status.
        /// </summary>
        /// <param name="checkBasesConsistency">Check bases consistency</param>
        void RefreshLicensingStatus(bool checkBasesConsistency);
    }
}
