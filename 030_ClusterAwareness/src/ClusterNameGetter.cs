/*
 * Reads the name of the local cluster. It returns null when the node is not clustered. Otherwise
 * it opens the local cluster (empty name) and copies the name into a buffer of Cluster.DefaultCch
 * characters.
 */
using System;
using System.Text;
using ClusterAwareness.Interfaces;
using ClusterAwareness.Win32Imports;
using Enterprise.Common.Interop;

namespace ClusterAwareness
{
	internal class ClusterNameGetter : IClusterNameGetter
	{
		public String GetClusterName()
		{
			if( !Node.IsClustered )
			{
				return null;
			}

			using( ClusterHandle clusterHandle = Cluster.Open( string.Empty ) )
			{
				Win32Guard.CheckTrue( !clusterHandle.IsInvalid );
				uint cch = ( uint ) Cluster.DefaultCch;
				StringBuilder nameBuffer = new StringBuilder( ( int ) cch );
				// The return value and the updated cch are not checked.
				Cluster.GetInformation( clusterHandle, nameBuffer, ref cch, IntPtr.Zero );

				return nameBuffer.ToString();
			}
		}
	}
}
