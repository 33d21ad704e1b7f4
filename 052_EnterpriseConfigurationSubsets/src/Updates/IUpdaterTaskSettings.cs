namespace Enterprise.Configuration.Subsets.Updates
{
    /// <summary>
    /// Schedule and source of an update task.
    /// </summary>
    public interface IUpdaterTaskSettings : IFrequentScheduleConfiguration, IUpdateSourceSettings
    {
    }
}
