/*
 * Declares an internal three-value cluster-type enum and a watcher contract exposing
 * DagClusterInformation through one read-only property.
 */
using ClusterAwareness.Interfaces;

using Enterprise.Common;

using ClusterAwareness.ActiveDirectoryServices;

namespace ClusterAwareness.Dag {
    internal enum DagClusterType {
        No,
        Phony,
        Exchange
    }

    public interface IDagClusterWatcher {
        DagClusterInformation ClusterInformation { get; }

    }
}
