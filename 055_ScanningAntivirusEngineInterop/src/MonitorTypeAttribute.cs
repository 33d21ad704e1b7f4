namespace Scanning.Antivirus.Engine.Interop
{
    using System;

    /// <summary>
    /// Identifier of the monitor types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class MonitorTypeAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MonitorTypeAttribute"/> class.
        /// </summary>
        /// <param name="type">The monitor type the settings describe.</param>
        public MonitorTypeAttribute(MonitorType type)
        {
            // The value is fixed at construction; the property has a private setter.
            this.MonitorType = type;
        }

        /// <summary>
        /// Gets the monitor type settings are related to.
        /// </summary>
        public MonitorType MonitorType { get; private set; }
    }
}
