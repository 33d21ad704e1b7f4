/*
 * Contract exposing a cluster name and a ClusterNameChanged event whose handlers receive string
 * data.
 */
using ClusterAwareness.Dag;

using Enterprise.Common;

namespace ClusterAwareness.Interfaces {
    public interface IClusterWatcher {
        string ClusterName { get; }

        event DataEventHandler<string> ClusterNameChanged;
    }
}
