using System;
using Enterprise.Common;

namespace ClusterAwareness.Dag
{
    /// <summary>
    /// Describes the DAG this machine belongs to. NoDag stands for "no DAG".
    /// </summary>
    public class DagClusterInformation : IEquatable<DagClusterInformation>
    {        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="clusterType">Type of DAG cluster.</param>
        /// <param name="clusterName">Name of the DAG cluster object.</param>
        /// <param name="activeDirectoryDagObjectPath">AD path to the DAG cluster object.</param>
        internal DagClusterInformation( DagClusterType clusterType, string clusterName, string activeDirectoryDagObjectPath )
        {
            // The type is not checked; only the name and path must be non-null.
            AdvancedGuard.CheckValuesNotNull( new { clusterName, activeDirectoryDagObjectPath } );

            ClusterType = clusterType;
            ActiveDirectoryDagObjectPath = activeDirectoryDagObjectPath;
            Name = clusterName;
        }

        /// <summary>
        /// Returns a value that indicates whether this instance represents an actual DAG cluster.
        /// </summary>
        public bool IsPresent
        {
            get { return ClusterType != DagClusterType.No; }
        }

        /// <summary>
        /// Returns an "empty" instance; the <see cref="ClusterType"/> is set to <see cref="DagClusterType.No"/>.
        /// </summary>
        public static readonly DagClusterInformation
            NoDag = new DagClusterInformation( DagClusterType.No, string.Empty, string.Empty );

        /// <summary>
        /// Gets the type of DAG cluster.
        /// </summary>
        private DagClusterType ClusterType { get; set; }

        /// <summary>
        /// Gets the name of the DAG cluster object.
        /// </summary>
        public string Name { get; private set; }       

        /// <summary>
        /// Gets the AD path to the DAG cluster object.
        /// </summary>
        public string ActiveDirectoryDagObjectPath { get; private set; }

        #region interface IEquatable<DagClusterInformation>

        /// <summary>
        /// Determines whether this instance is equal to the specified <paramref name="other"/> DAG cluster information.
        /// <BR/> Any two <see cref="DagClusterInformation"/> are said to be equal if they both indicate that there is no DAG
        /// running or if they both have the same <see cref="Name"/>.
        /// </summary>
        /// <param name="other">The DAG cluster information to compare against.</param>
        /// <returns><see langword="true" /> if both instances are the same, or <see langword="false" /> otherwise.</returns>
        public bool Equals( DagClusterInformation other )
        {
            // Throws when other is null. The type must match as well as the name, so two DAGs with
            // the same name but different types are not equal. Names are compared without regard
            // to case. GetHashCode is not overridden, so these objects should not be used as hash
            // keys.
            return ClusterType == other.ClusterType &&
                   string.Compare( Name, other.Name, StringComparison.OrdinalIgnoreCase ) == 0;
        }

        #endregion

        /// <summary>
        /// Gets a user-readable description of this DAG cluster.
        /// </summary>
        /// <returns>User-readable description of this DAG cluster.</returns>
        public override string ToString()
        {
            // Prints, for example, "No DAG cluster" or "<type> DAG cluster [name]".
            return string.Format( "{0} DAG cluster{1}", ClusterType, IsPresent ? " [" + Name + "]" : string.Empty );
        }
    }
}
