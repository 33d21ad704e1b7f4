/*
 * Turns a scheduled-report configuration subset into at most one task schedule for a fixed task
 * id. Each assignment of Subset clears the current schedules, adds one built from the daily,
 * weekly or monthly settings when scheduled generation is enabled, and then raises the update
 * notification.
 */
using Configuration.SecurityForExchange.Statistics;
using Enterprise.Configuration.Subsets.Statistics;
using Enterprise.Scheduling;
using Enterprise.Scheduling.Configuration;
using Enterprise.Scheduling.DelayCalculators;

namespace Service.Scheduling
{
    public class ReportBuilderScheduleProvider<T> : ScheduleProviderBase where T : IScheduledReportTemplateSubset
    {
        public ReportBuilderScheduleProvider(string taskId)
        {
            _taskId = Enterprise.Common.Guard.GetNotNull(taskId, "taskId");
        }

        public T Subset
        {
            set
            {
                // Clearing first means disabling generation leaves no schedule, and assigning
                // again never adds a duplicate.
                ClearTaskSchedules();
                if (value.PerformScheduledGeneration)
                {
                    AddTaskSchedules(new TaskSchedule(GetUpdaterTaskDelayCalculator(value), _taskId));
                }

                RaiseUpdated();
            }
        }

        private static IDelayCalculator GetUpdaterTaskDelayCalculator(T value)
        {
            IDelayCalculator delayCalculator;
            switch (value.ScheduleType)
            {
                case StatisticsScheduleType.Daily:
                    delayCalculator = CreateDelayCalculator(value.DailySchedule);
                    break;
                case StatisticsScheduleType.Weekly:
                    delayCalculator = CreateDelayCalculator(value.WeeklySchedule);
                    break;
                case StatisticsScheduleType.Monthly:
                    delayCalculator = CreateDelayCalculator(value.MonthlySchedule);
                    break;
                default:
                    // This throws after the schedules have already been cleared, so RaiseUpdated
                    // is not reached for an unsupported type.
                    throw new System.NotSupportedException("FrequentScheduleType not supported");
            }
            return delayCalculator;
        }

        private readonly string _taskId;
    }
}
