/*
 * Passes an antispam updater task subset to the base provider as its updater schedule; the
 * property can only be written.
 */
using Configuration.SecurityForExchange.Updates;
using Enterprise.Updater.Tasks.Scheduling;

namespace Service.Scheduling
{
    public sealed class AntispamUpdaterScheduleProvider : UpdaterScheduleProvider
    {
        public IAntispamUpdaterTaskSubset AntispamUpdaterTaskSubset
        {
            set
            {
                UpdaterSchedule = value;
            }
        }
    }
}
