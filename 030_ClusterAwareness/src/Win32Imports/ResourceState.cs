/*
 * Resource states with the cluster API's numeric values; each XmlEnum attribute serializes its
 * state as that number, so saved XML keeps the codes rather than the names.
 */
using System.Xml.Serialization;

namespace ClusterAwareness.Win32Imports {
    public enum ResourceState {
        /// <summary>
        /// The API returns this on failure, and Resource.GetState treats it as the error signal.
        /// </summary>
        [XmlEnum("-1")] Unknown = -1,
        [XmlEnum("0")] Inherited = 0,
        [XmlEnum("1")] Initializing = 1,  // ClusterResourceInitializing
        [XmlEnum("2")] Online = 2,
        [XmlEnum("3")] Offline = 3,
        [XmlEnum("4")] Failed = 4,
        [XmlEnum("126")] CannotComeOnlineOnAnyNode = 126,
        [XmlEnum("127")] CannotComeOnlineOnThisNode = 127,
        [XmlEnum("128")] Pending = 128,         //Always should be used in conjunction with a superstate.
        [XmlEnum("129")] OnlinePending = 129,
        [XmlEnum("130")] OfflinePending = 130
    }
}
