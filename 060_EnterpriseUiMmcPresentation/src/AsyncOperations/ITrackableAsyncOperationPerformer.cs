/*
 * Declares one method that runs an operation described by an AsyncOperationDescription.
 */
namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
   public interface ITrackableAsyncOperationPerformer
   {
		void Execute ( AsyncOperationDescription description );
	} //ITrackableAsyncOperationPerformer
} //ns
