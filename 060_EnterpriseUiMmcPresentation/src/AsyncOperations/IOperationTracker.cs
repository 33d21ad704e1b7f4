/*
 * Lets a running operation report the amount of work processed and its current stage caption, and
 * read a ShouldStop flag it cannot set.
 */
namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
	public interface IOperationTracker
	{
		int WorkProcessed { get; set; }
		string CurrentStageCaption { get; set; }
		bool ShouldStop { get; }
	} //IOperationTracker 
} //ns
