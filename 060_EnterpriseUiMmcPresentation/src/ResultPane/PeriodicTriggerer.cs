/*
 * Schedules periodic work that runs only while a page's content is shown. Each registration wraps
 * the work in a periodic job that starts on ContentShowing and is cancelled on ContentHiding. On
 * each tick the background function runs, and the Action it returns is posted to the
 * synchronization context. The UI-thread and background-only variants both reduce to this one
 * form.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Threading;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane
{
  public sealed class PeriodicTriggerer
  {
    private readonly IDelayedJobExecuter _delayedJobExecuter;
    private readonly ISynchronizationContext _synchronizationContext;
    private readonly IContentPresenterEventSource _contentPresenterEventSource;

    public PeriodicTriggerer(IDelayedJobExecuter delayedJobExecuter, ISynchronizationContext synchronizationContext, IContentPresenterEventSource contentPresenterEventSource)
    {
      AdvancedGuard.CheckValuesNotNull(delayedJobExecuter, synchronizationContext, contentPresenterEventSource);

      _delayedJobExecuter = delayedJobExecuter;
      _synchronizationContext = synchronizationContext;
      _contentPresenterEventSource = contentPresenterEventSource;
    }

    public void SetToPeriodicallyTriggerInUiThreadWhilePageShowing(Action doInForeground, TimeSpan periodicity)
    {
      // Returns doInForeground unchanged, so each tick only posts it and does no other work on the
      // job's side.
      SetToPeriodicallyTriggerWhilePageShowing(() => doInForeground, periodicity);
    }

    public void SetToPeriodicallyTriggerInBackgroundWhilePageShowing(Action backgroundAction, TimeSpan periodicity)
    {
      AdvancedGuard.CheckValuesNotNull(backgroundAction);

      SetToPeriodicallyTriggerWhilePageShowing(() =>
      {
        backgroundAction();
        // Nothing follows in the foreground, so a no-op action is posted.
        return Enterprise.Common.Actions.DoNothing;
      }, periodicity);
    }

    public void SetToPeriodicallyTriggerWhilePageShowing(Func<Action> backgroundAction, TimeSpan periodicity)
    {
      AdvancedGuard.CheckValuesNotNull(backgroundAction);

      var periodicallyTriggeredAction = new PeriodicallyTriggeredAction(_delayedJobExecuter, periodicity,
        () => _synchronizationContext.Post(backgroundAction()));

      // Each call subscribes a new pair of handlers and nothing here unsubscribes them, so
      // registering the same work twice triggers it twice per period.
      _contentPresenterEventSource.ContentShowing += periodicallyTriggeredAction.StartPeriodicalTriggering;
      _contentPresenterEventSource.ContentHiding += periodicallyTriggeredAction.StopPeriodicalTriggering;
    }

    private sealed class PeriodicallyTriggeredAction
    {
      private readonly IDelayedJobExecuter _delayedJobExecuter;
      private readonly TimeSpan _period;
      private readonly Action _action;

      /// <summary>
      /// Starts as an empty job, so Stop can cancel safely before any Start.
      /// </summary>
      private ICancelableDelayedJob _periodicalJob = EmptyCancelableDelayedJob.Instance;

      public PeriodicallyTriggeredAction(IDelayedJobExecuter delayedJobExecuter, TimeSpan period, Action action)
      {
        _delayedJobExecuter = delayedJobExecuter;
        _period = period;
        _action = action;
      }

      public void StartPeriodicalTriggering()
      {
        // Cancels any running job first, so a repeated ContentShowing does not leave two jobs
        // ticking.
        StopPeriodicalTriggering();
        _periodicalJob = _delayedJobExecuter.StartPeriodicJob(_period, _action);
      }

      public void StopPeriodicalTriggering()
      {
        _periodicalJob.Cancel();
      }
    }
  }
}
