using System;
using Enterprise.Common;

namespace Scanning.Antivirus.Engine
{
    /// <summary>
    /// Serves as base class for scanning events. 
    /// </summary>
    public class ScanEventArgs : EventArgs
    {
        /// <summary>
        /// Throws through Guard if objectName is null, so every scan event carries an object name.
        /// </summary>
        public ScanEventArgs(string objectName)
        {
            ObjectName = Guard.GetNotNull(objectName, nameof(objectName));
        }
     
        /// <summary>
        /// Gets or sets valid response on this event.
        /// </summary>
        public ScanEventResponseType ResponseType { get; set; }

        public string ObjectName { get; private set; }
    }

    /// <summary>
    /// Event arguments that carry one extra typed value alongside the object name.
    /// </summary>
    public class OverloadedScanEventArgs<T> : ScanEventArgs
    {
        public OverloadedScanEventArgs(
            string objectName,
            T value)
            : base(objectName)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
