/*
 * Carries a licensing status change to handlers: the new StatusInfo snapshot and a functionality
 * level. Both values are fixed by the constructor, since their setters are private.
 */
using System;
using Licensing2.Interop;

namespace Enterprise.Licensing.Interop
{
    public class StatusChangeEventArgs : EventArgs
    {
        /// <summary>
        /// StatusInfo is a struct, so NewStatus holds its own copy, and later changes to the
        /// caller's variable do not show here.
        /// </summary>
        public StatusChangeEventArgs(StatusInfo newStatus, LicensingFunctionalityLevel functionalityLevel)
        {
            NewStatus = newStatus;
            FunctionalityLevel = functionalityLevel;
        }
        //----------------------------------------------------------------------------
        public StatusInfo NewStatus { get; private set; }
        //----------------------------------------------------------------------------
        public LicensingFunctionalityLevel FunctionalityLevel { get; private set; }
    }
}
