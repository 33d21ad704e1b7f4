/*
 * Disposable progress tracker: stage text, work counts, completion reporting and stop requests.
 */
using System;

namespace Enterprise.Ui.Mmc
{
	public interface IStoppableProgressTracker : IDisposable
	{
		event Action StopRequested;
		bool ShouldStop{ get; }
		string CurrentStage{ get; set;} 
		int TotalWork{ get; set;}
		int WorkProcessed{ get; set; }
		void ReportCompletion();
	}
}
