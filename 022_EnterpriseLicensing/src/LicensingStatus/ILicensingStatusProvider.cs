/*
 * Declares a parameterless Action event that implementers must provide for subscribers.
 */
using System;

namespace Enterprise.Licensing.LicensingStatus
{
    public interface ILicensingStatusProvider
    {
        event Action LicensingStatusChanged;
    }
}
