/*
 * Sets the default schedule of the anti-virus updater task: a periodical run, once in each hour.
 */
namespace Configuration.SecurityForExchange.Updates
{
    using Enterprise.Common.Scheduling;
    using Enterprise.Configuration.DefaultValues;
    using Enterprise.Configuration.Subsets.Updates;

    /// <summary>
    /// Sets default values for anti-virus updater task configuration.
    /// </summary>
    public class AntivirusUpdaterDefaultScheduleBuilder : SubsetBuilderBase<IAntivirusUpdaterTaskSubset>
    {
        /// <inheritdoc />
        protected override IAntivirusUpdaterTaskSubset BuildCode(IAntivirusUpdaterTaskSubset blankInstance)
        {
            blankInstance.ScheduleType = FrequentScheduleType.Periodical;

            blankInstance.PeriodicalSchedule.PeriodType = PeriodType.Hour;
            // Together with the Hour period type, this sets the updater to run once per hour.
            blankInstance.PeriodicalSchedule.TimesPerPeriod = 1;

            return blankInstance;
        }
    }
}
