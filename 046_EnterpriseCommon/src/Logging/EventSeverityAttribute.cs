using System;


namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Indicates the severity of the property to be logged
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Field |
        AttributeTargets.Property)]
    public class EventSeverityAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EventSeverityAttribute"/> class.
        /// </summary>
        /// <param name="eventSeverity">
        /// The severity level of the event.
        /// </param>
        public EventSeverityAttribute(EventSeverity eventSeverity)
        {
            this.EventSeverity = eventSeverity;
        }

        /// <summary>
        /// The setter is private, so the severity is fixed by the attribute argument.
        /// </summary>
        public EventSeverity EventSeverity { get; private set; }
    }
}
