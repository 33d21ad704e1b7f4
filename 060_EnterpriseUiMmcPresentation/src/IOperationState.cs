/*
 * Receives start, completion and failure notifications for load and save, with the failure
 * exception, and publishes ContentHiding and ContentShowing events.
 */
using System;

namespace Enterprise.Ui.Mmc.Presentation
{
	[CLSCompliant(true)]
	public interface IOperationState
	{
		void LoadStarted();
		void LoadCompleted();
		void LoadFailed(Exception e);

		void SaveStarted();
		void SaveCompleted();
		void SaveFailed(Exception e);

		event Action ContentHiding;
		event Action ContentShowing;
	}
}
