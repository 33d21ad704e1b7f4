/*
 * Serializable map from resource name to ResourceState. The dictionary holds the real state. The
 * States list is a staging area: XmlSerializer appends to it when deserializing, and
 * MergePendingStates moves those entries into the dictionary before any read or write.
 */
using Enterprise.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using ClusterAwareness.Win32Imports;

namespace ClusterAwareness
{
    /// <summary>
    /// Represents a resource state mapping.
    /// </summary>
    public sealed class ResourceStateDescriptor
    {
        // Required for serialization
        public ResourceStateDescriptor()
        {
        }

        /// <summary>
        /// Requires a non-empty name. The parameterless constructor leaves ResourceName null.
        /// </summary>
        public ResourceStateDescriptor(string resourceName, ResourceState state)
        {
            Guard.CheckNotEmpty(resourceName, "resourceName");

            ResourceName = resourceName;
            ProtectionState = state;
        }

        public string ResourceName
        {
            get;
            set;
        }

        public ResourceState ProtectionState
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Represents a mapping between resource names and their protection states with serialization
    /// support.
    /// </summary>
    [System.Serializable]
    [XmlRoot("ResourceStateCookie", Namespace = "")]
    public class ResourceStateCookie
    {
        [XmlArray("Resources")]
        public List<ResourceStateDescriptor> States
        {
            // Every read first merges entries added to the cached list (for example by
            // XmlSerializer while deserializing), then rebuilds the list from the dictionary.
            get
            {
                // Each read first moves pending entries into the dictionary, then refills the list
                // from it. If an entry for "A" was added during deserialization, it lands in the
                // dictionary here and comes back as one new descriptor.
                MergePendingStates();
                foreach (var pair in _state)
                {
                    ResourceStateDescriptor descriptor = new ResourceStateDescriptor {ResourceName = pair.Key, ProtectionState = pair.Value};
                    _stateList.Add(descriptor);
                }
                return _stateList;
            }

            set
            {
                MergePendingStates();
                foreach (var state in value)
                {
                    // Merges rather than replaces: keys missing from value keep their state, and
                    // for a duplicate name the last entry wins.
                    _state[state.ResourceName] = state.ProtectionState;
                }
            }
        }

        [XmlIgnore]
        public ResourceState this[string key]
        {
            get
            {
                Guard.CheckNotEmpty(key, "key");

                MergePendingStates();
                // A name that is not present throws KeyNotFoundException.
                return _state[key];
            }

            set
            {
                MergePendingStates();
                // Unlike the getter, the key is not checked for empty. A null key makes the
                // dictionary throw.
                _state[key] = value;
            }
        }

        private List<ResourceStateDescriptor> _stateList = new List<ResourceStateDescriptor>();

        /// <summary>
        /// Clearing after the merge keeps staged entries from being applied again. A null
        /// ResourceName here would make the dictionary throw.
        /// </summary>
        private void MergePendingStates()
        {
            foreach (var state in _stateList)
            {
                _state[state.ResourceName] = state.ProtectionState;
            }
            _stateList.Clear();
        }
        private readonly Dictionary<string, ResourceState> _state = new Dictionary<string, ResourceState>();
    }
}
