/*
 * Cluster-stored licensing payload, kept as a list of bytes.
 */
using System.Collections.Generic;
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Licensing
{
    [ClusterStored]
    public interface ILicensingDataSubset
    {
        IList<byte> RawData { get; set; }
    }
}
