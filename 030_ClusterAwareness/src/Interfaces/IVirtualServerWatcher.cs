/*
 * Declares a three-value server status enum and a watcher contract with a server name, an active
 * flag, and activation and deactivation events carrying string data.
 */
using Enterprise.Common;

namespace ClusterAwareness.Interfaces {
    public enum ServerStatus {
        Active,
        Passive,
        NotClustered
    }

    public interface IVirtualServerWatcher {
        event DataEventHandler<string> ServerActivated;
        event DataEventHandler<string> ServerDeactivated;

        string ServerName { get; }
        bool IsActive { get; }
    }
}
