/*
 * Sets the default schedule of the anti-spam updater task: a periodical run, repeated several
 * times each day.
 */
namespace Configuration.SecurityForExchange.Updates
{
    using Enterprise.Common.Scheduling;
    using Enterprise.Configuration.DefaultValues;
    using Enterprise.Configuration.Subsets.Updates;

    /// <summary>
    /// Sets default values for anti-spam updater task configuration.
    /// </summary>
    public class AntispamUpdaterDefaultScheduleBuilder : SubsetBuilderBase<IAntispamUpdaterTaskSubset>
    {
        /// <inheritdoc />
        protected override IAntispamUpdaterTaskSubset BuildCode(IAntispamUpdaterTaskSubset blankInstance)
        {
            blankInstance.ScheduleType = FrequentScheduleType.Periodical;

            blankInstance.PeriodicalSchedule.PeriodType = PeriodType.Day;
            // Together with the Day period type, this sets the updater to run five times per day.
            blankInstance.PeriodicalSchedule.TimesPerPeriod = 5;

            return blankInstance;
        }
    }
}
