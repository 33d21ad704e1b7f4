/*
 * Event data that carries one TaskState, set once at construction and read-only afterward.
 */
using System;
using Enterprise.Scheduling.Remote;


namespace Enterprise.Ui.Mmc.Presentation.TaskManaging
{
  public sealed class TaskStateUpdatedEventArgs : EventArgs
  {
    #region Construction

    public TaskStateUpdatedEventArgs(TaskState state)
    {
      TaskState = state;
    }

    #endregion


    #region Properties

    public TaskState TaskState { get; private set; }

    #endregion
  }
}
