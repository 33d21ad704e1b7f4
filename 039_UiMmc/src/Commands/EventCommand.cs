/*
 * An ICommand that can always execute and, when executed, invokes every handler subscribed to its
 * Executing event, ignoring the command parameter.
 */
using System;
using System.Windows.Input;

namespace Ui.Mmc.Commands
{
  public class EventCommand : ICommand
  {
    /// <summary>
    /// Starting from an empty delegate keeps _executing non-null even with no subscribers, so
    /// Execute needs no null check.
    /// </summary>
    private Action _executing = () => { };

    public event Action Executing
    {
      add { _executing += value; }
      remove { _executing -= value; }
    }

    public bool CanExecute(object parameter)
    {
      return true;
    }

    private EventHandler _canExecuteChanged = (_, __) => { };

    public event EventHandler CanExecuteChanged
    {
      add { _canExecuteChanged += value; }
      remove { _canExecuteChanged -= value; }
    }

    public void Execute(object parameter)
    {
      _executing();
    }
  }
}
