using Enterprise.Common.Localizing;

namespace Enterprise.Common.Scheduling
{
    /// <summary>
    /// Specifies the reason for starting a task.
    /// </summary>
    public enum TaskStartReason
    {
        /// <summary>
        /// Specifies that the task start reason is unknown.
        /// </summary>
        [LocalizationId("Scheduling_UnknownTaskStartReason")]
        Unknown, 

        /// <summary>
        /// Specifies that the task was started manually by the user.
        /// </summary>
        [LocalizationId("Scheduling_ManualTaskStartReason")]
        Manual,

        /// <summary>
        /// Specifies that the task was started automatically because it was scheduled to run.
        /// </summary>
        [LocalizationId("Scheduling_ScheduledTaskStartReason")]
        Scheduled,
    }
}
