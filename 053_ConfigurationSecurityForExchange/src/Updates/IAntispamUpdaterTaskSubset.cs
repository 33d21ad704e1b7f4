using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Subsets.Updates;

namespace Configuration.SecurityForExchange.Updates
{
    /// <summary>
    /// Schedule and source of the antispam database update task.
    /// </summary>
    [FileStored]
    public interface IAntispamUpdaterTaskSubset : IUpdaterTaskSettings
    {
    }
}
