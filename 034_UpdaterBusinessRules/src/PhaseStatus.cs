/*
 * Three states a phase report can carry: started, finished, failed.
 */
namespace Updater.BusinessRules
{
    /// <summary>Describes phase status.</summary>
    public enum PhaseStatus
    {
        Started,
        Finished,
        Failed
    }
}
