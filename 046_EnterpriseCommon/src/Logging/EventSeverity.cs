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
        Verbose     = 16
    }
}
