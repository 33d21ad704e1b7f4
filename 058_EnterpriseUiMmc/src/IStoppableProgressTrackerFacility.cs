/*
 * Creates a progress tracker for a titled, optionally cancellable operation, then runs it.
 */
namespace Enterprise.Ui.Mmc
{
	public interface IStoppableProgressTrackerFacility
	{
		IStoppableProgressTracker CreateProgressTracker(string operationTitle, bool canCancel);
		void RunProgressTracker(IStoppableProgressTracker progressTracker);
	}
}
