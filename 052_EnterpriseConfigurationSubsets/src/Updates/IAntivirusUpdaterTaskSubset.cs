using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Schedule and source of the antivirus database update task, shared by the cluster.
    /// </summary>
    [ClusterStored]
    public interface IAntivirusUpdaterTaskSubset : IUpdaterTaskSettings
    {
    }
}
