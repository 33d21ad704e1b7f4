using System;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Contains values of event severity level.
    /// </summary>
    [Guid("264E1FC6-7360-4d9b-A9C6-7D789BCA487C")]
    [ComVisible(true)]
    public enum EventSeverity
    {
        /// <summary>
        /// Not handled exceptions that caused application exit.
        /// </summary>
        Critical    = 1,

        /// <summary>
        /// Caught errors.
        /// </summary>
        Error       = 2,

        /// <summary>
        /// Possibly incorrect custom behaviors.
        /// </summary>
        Warning     = 4,

        /// <summary>
        /// Important non-error messages, like "WcfServiceHostFactory is opened", is not related with priority.
        /// </summary>
        Information = 8,

        /// <summary>
        /// Detailed messages like "WcfServiceHostFactory.CreateServiceHost(Type serviceType, Uri[] baseAddresses) is called"
        /// </summary>
        Verbose     = 16,

        // The names below are the ones callers across the product use for the same levels.

        /// <summary>
        /// Same as <see cref="Critical"/>.
        /// </summary>
        UnrecoverableError = Critical,

        /// <summary>
        /// Same as <see cref="Error"/>: a caught exception.
        /// </summary>
        Exception = Error,

        /// <summary>
        /// Same as <see cref="Information"/>.
        /// </summary>
        Info = Information,

        /// <summary>
        /// Same as <see cref="Information"/>.
        /// </summary>
        Informational = Information,

        /// <summary>
        /// Same as <see cref="Information"/>: a normal but noteworthy event.
        /// </summary>
        Notice = Information,

        /// <summary>
        /// Same as <see cref="Information"/>: an event to notify of.
        /// </summary>
        Notify = Information,

        /// <summary>
        /// Same as <see cref="Information"/>: a step in the life of the MMC snap-in.
        /// </summary>
        MmcSnapInLifeCycle = Information,

        /// <summary>
        /// Same as <see cref="Verbose"/>.
        /// </summary>
        Debug = Verbose,

        /// <summary>
        /// Same as <see cref="Verbose"/>: the data an operation saved.
        /// </summary>
        SaveData = Verbose
    }
}
