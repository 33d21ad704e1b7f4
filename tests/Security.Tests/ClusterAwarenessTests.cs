/*
 * Checks what the cluster-awareness types report when there is neither a directory configuration
 * partition nor a DAG. The DAG watcher gives NoDag and the virtual server watcher is inactive. The
 * server context built on that watcher marks the server NotClustered under the machine's own name.
 */
using System;
using ClusterAwareness;
using ClusterAwareness.ActiveDirectory;
using ClusterAwareness.ActiveDirectoryServices;
using ClusterAwareness.Dag;
using ClusterAwareness.Interfaces;
using Enterprise.Common;
using Xunit;

namespace Security.Tests
{
    public class ClusterAwarenessTests
    {
        [Fact]
        public void WithoutClusterAndDirectoryTheServerStandsAlone()
        {
            var directory = new ActiveDirectoryServices(new EmptyComponentLogger(), new ActiveDirectoryCredential());
            var dagWatcher = new ActiveDirectoryDagClusterWatcher(directory);

            Assert.False(directory.IsConfigurationPartitionAvailable);
            Assert.Same(DagClusterInformation.NoDag, dagWatcher.ClusterInformation);
            Assert.False(new VirtualServerWatcher(new EmptyComponentLogger()).IsActive);

            // The context is built only from the DAG watcher; with NoDag the test expects
            // Environment.MachineName as the server name.
            ExchangeServerInfo info = new ExchangeServerContext(dagWatcher).Info;
            Assert.Equal(ServerStatus.NotClustered, info.Status);
            Assert.Equal(Environment.MachineName, info.ExchangeServerName);
        }
    }
}
