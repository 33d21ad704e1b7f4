/*
 * Identifies an event by component name and event name. Equality and hashing are based on both
 * strings, so descriptors can be compared by value and used as keys.
 */
using System;
using System.Runtime.Serialization;

namespace ReactiveTests.Interfaces
{
    [DataContract]
    [Serializable]
    public class ReactiveTestsEventDescriptor
    {
        public ReactiveTestsEventDescriptor()
        {
        }

        public ReactiveTestsEventDescriptor(string componentName, string eventName)
        {
            ComponentName = componentName;
            EventName = eventName;
        }

        [DataMember]
        public string ComponentName { get; set; }

        [DataMember]
        public string EventName { get; set; }

        public override string ToString()
        {
            return string.Format("{0}::{1}", ComponentName, EventName);
        }

        public bool Equals(ReactiveTestsEventDescriptor other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Static object.Equals treats two null names as equal. A descriptor with both names
            // null therefore equals another descriptor with both names null.
            return Equals(other.ComponentName, ComponentName) && Equals(other.EventName, EventName);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact type, so an instance of a derived class never equals a base
            // instance.
            if (obj.GetType() != typeof (ReactiveTestsEventDescriptor)) return false;
            return Equals((ReactiveTestsEventDescriptor) obj);
        }

        public override int GetHashCode()
        {
            // Multiplying by 397 before the XOR makes swapped names hash differently, and a null
            // name counts as 0. The properties are settable, so changing one after the descriptor
            // is used as a key breaks lookups.
            return ((ComponentName != null ? ComponentName.GetHashCode() : 0)*397) ^ (EventName != null ? EventName.GetHashCode() : 0);
        }
    }
}
