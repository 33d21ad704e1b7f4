/*
 * Declares the lifecycle and notification contract of the licensing engine. Init receives a
 * storage stream, update info and an application string, and Shutdown ends operation. Events
 * report licensing status changes and the approaching or reached expiration of the valid license,
 * the trial, and the license.
 */
using System;

using Enterprise.Common;

namespace Enterprise.Licensing.Interop
{
    /// <summary>
    /// Each of the three license kinds has three expiration events: Expired, JustBeforeExpired, and
    /// AboutExpiration. Only the AboutExpiration variants carry a value, a uint wrapped in
    /// DataEventArgs.
    /// </summary>
    public interface ILicensingControl
    {
        /// <summary>
        /// Takes the concrete LicensingUpdateInfo class, not ILicensingUpdateInfo, so callers pass
        /// the Licensing2-backed implementation.
        /// </summary>
        void Init(System.IO.Stream storage, LicensingUpdateInfo licensingUpdateInfo, string applicationInfo);
        //----------------------------------------------------------------------------
        void Shutdown();
        //----------------------------------------------------------------------------
        event EventHandler<StatusChangeEventArgs> LicensingStatusChange;
        //----------------------------------------------------------------------------
        event EventHandler ValidLicenseExpired;
        //----------------------------------------------------------------------------
        event EventHandler ValidLicenseJustBeforeExpired;
        //----------------------------------------------------------------------------
        event EventHandler<DataEventArgs<uint>> ValidLicenseAboutExpiration;
        //----------------------------------------------------------------------------
        event EventHandler TrialExpired;
        //----------------------------------------------------------------------------
        event EventHandler TrialJustBeforeExpired;
        //----------------------------------------------------------------------------
        event EventHandler<DataEventArgs<uint>> TrialAboutExpiration;
        //----------------------------------------------------------------------------
        event EventHandler LicenseExpired;
        //----------------------------------------------------------------------------
        event EventHandler LicenseJustBeforeExpired;
        //----------------------------------------------------------------------------
        event EventHandler<DataEventArgs<uint>> LicenseAboutExpiration;
    }
}
