using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Not thread safe.
    /// </summary>
    [ServiceContract(ConfigurationName = "dummyForSpring", Name = "dummyForSpring")]
    [Guid("3591721D-15F7-4007-A923-2BA5EBE6263D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface ILogger
    {
        /// <summary>
        /// Receive message, category, event type and event id; and write it to a storage. 
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="eventType">Event severity.</param>
        /// <param name="category">Category.</param>
        /// <param name="eventId">Event id.</param>
        [OperationContract]
        void Write(string message, EventSeverity eventType, string category, int eventId);
    }
}
