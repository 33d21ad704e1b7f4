/*
 * Feeds the antivirus updater task subset to the base provider's setter, which rebuilds the task
 * schedules from it.
 */
using Enterprise.Configuration.Subsets;

namespace Enterprise.Updater.Tasks.Scheduling
{
	public sealed class AntivirusUpdaterScheduleProvider : UpdaterScheduleProvider
	{
		public Enterprise.Configuration.Subsets.Updates.IAntivirusUpdaterTaskSubset AntivirusUpdaterTaskSubset
		{
			set { UpdaterSchedule = value; }
		}
	}
}
