using ClusterAwareness.ActiveDirectory;
using ClusterAwareness.ActiveDirectoryServices;
using ClusterAwareness.Dag;
using Enterprise.Common;
using Xunit;

namespace Security.Tests
{
    public class ClusterAwarenessTests
    {
        [Fact]
        public void WithoutADirectoryTheServerIsInNoDag()
        {
            var directory = new ActiveDirectoryServices(new EmptyComponentLogger(), new ActiveDirectoryCredential());

            Assert.False(directory.IsConfigurationPartitionAvailable);
            Assert.Same(DagClusterInformation.NoDag, new ActiveDirectoryDagClusterWatcher(directory).ClusterInformation);
        }
    }
}
