/*
 * An event raised by a component. It has a descriptor (component and event name), a severity, a
 * message and an optional payload inherited from ParametrizedContract. EventName and ComponentName
 * read through to the descriptor. ToString builds a one-line log form from all parts.
 */
using System;
using System.Runtime.Serialization;

namespace ReactiveTests.Interfaces
{
    [DataContract]
    [Serializable]
    public class ReactiveTestsEvent : ParametrizedContract
    {
        public ReactiveTestsEvent()
        {
        }

        /// <summary>
        /// Uses the base default constructor, so the event has no payload and an empty
        /// ParameterDescription.
        /// </summary>
        public ReactiveTestsEvent(ReactiveTestsEventDescriptor eventDescriptor, EventSeverity eventSeverity, string eventMessage)
        {
            this.EventDescriptor = eventDescriptor;
            this.EventSeverity = eventSeverity;
            this.EventMessage = eventMessage;
        }

        public ReactiveTestsEvent(ReactiveTestsEventDescriptor eventDescriptor, EventSeverity eventSeverity, string eventMessage, object parameter)
            : base(parameter)
        {
            this.EventDescriptor = eventDescriptor;
            this.EventSeverity = eventSeverity;
            this.EventMessage = eventMessage;
        }

        [DataMember]
        public ReactiveTestsEventDescriptor EventDescriptor { get; set; }

        [DataMember]
        public EventSeverity EventSeverity { get; set; }

        [DataMember]
        public string EventMessage { get; set; }

        public string EventName
        {
            get
            {
                // Throws NullReferenceException if EventDescriptor is null, for example on an
                // event made with the parameterless constructor.
                return EventDescriptor.EventName;
            }
        }

        public string ComponentName
        {
            get
            {
                return EventDescriptor.ComponentName;
            }
        }

        /// <summary>
        /// For an Error event from Db named Saved, with payload description 5 and message done, the
        /// output is "[ERROR] Db::Saved(5) done". When the message equals the event name it is left
        /// out, and a trailing space remains. A null EventMessage throws.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}{1}::{2}{3} {4}",
                                 EventSeverity == EventSeverity.Error ? "[ERROR] " : string.Empty,
                                 EventDescriptor.ComponentName,
                                 EventDescriptor.EventName,
                                 string.IsNullOrEmpty(this.ParameterDescription) ? string.Empty : "("+this.ParameterDescription+")",
                                 EventMessage.Equals(EventDescriptor.EventName) ? string.Empty : EventMessage);
        }
    }
}
