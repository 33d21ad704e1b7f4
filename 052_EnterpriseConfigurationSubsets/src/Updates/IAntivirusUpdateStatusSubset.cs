/*
 * Update status plus a nullable record count, where null is distinct from zero.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Updates
{
    [FileStored]
    public interface IAntivirusUpdateStatusSubset : IUpdateStatus
    {
        int? NumberOfRecords { get; set; }
    }
}
