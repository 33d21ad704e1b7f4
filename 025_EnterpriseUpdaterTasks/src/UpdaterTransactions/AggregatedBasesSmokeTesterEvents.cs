/*
 * Lists the smoke-test outcome events with explicit values, each tagged with the log severity it
 * carries.
 */
namespace Enterprise.Updater.Tasks.UpdaterTransactions
{
	using Enterprise.Common.Logging;
	
	public enum AggregatedBasesSmokeTesterEvents
	{
		[EventSeverity(EventSeverity.Information)]
		BasesSmokeTestSucceeded = 0,
		[EventSeverity(EventSeverity.Error)]
		BasesSmokeTestFailed = 1,
	}
}
