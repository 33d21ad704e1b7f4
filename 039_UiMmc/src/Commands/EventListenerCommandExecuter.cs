/*
 * Runs a wrapped ICommand with a null parameter, so code that only knows this object can trigger
 * the command.
 */
using System.Windows.Input;
using Enterprise.Common;

namespace Ui.Mmc.Commands
{
  public sealed class EventListenerCommandExecuter
  {
    private readonly ICommand _command;
    
    public EventListenerCommandExecuter(ICommand command)
    {
      _command = Guard.GetNotNull(command, "command");
    }
    public void Execute()
    {
      _command.Execute(null);
    }
  }
}
