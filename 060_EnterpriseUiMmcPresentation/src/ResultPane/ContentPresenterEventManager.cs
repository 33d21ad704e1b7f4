/*
 * Relays publisher calls to subscribers: OnContentShowing and OnContentHiding raise the matching
 * events. Both events start with do-nothing handlers, so they can be raised without a null check.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane
{
  public sealed class ContentPresenterEventManager : IContentPresenterEventPublisher, IContentPresenterEventSource
  {
    public void OnContentShowing()
    {
      ContentShowing();
    }

    public void OnContentHiding()
    {
      ContentHiding();
    }

    public event Action ContentShowing = Enterprise.Common.Actions.DoNothing;
    public event Action ContentHiding = Enterprise.Common.Actions.DoNothing;
  }
}
