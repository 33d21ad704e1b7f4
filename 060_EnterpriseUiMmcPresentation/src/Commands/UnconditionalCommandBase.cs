/*
 * Adapts a parameterless Execute to WPF ICommand: the parameter is ignored, CanExecute is always
 * true, and CanExecuteChanged is never raised.
 */
using System;

namespace Enterprise.Ui.Mmc.Presentation.Commands
{
  public abstract class UnconditionalCommandBase : System.Windows.Input.ICommand
  {
    protected abstract void Execute();

    public void Execute(object parameter)
    {
      Execute();
    }

    public bool CanExecute(object parameter)
    {
      return true;
    }

    public event EventHandler CanExecuteChanged;
  }
}
