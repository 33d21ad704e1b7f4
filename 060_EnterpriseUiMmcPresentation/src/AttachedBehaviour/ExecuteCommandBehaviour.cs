/*
 * Gives attached behaviours a way to run the ICommand stored on an element under the behaviour's
 * own Property, and only when CanExecute allows it.
 */
using Enterprise.Ui.Mmc.Common.AttachedBehaviour;
using System.Windows;
using System.Windows.Input;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour
{
    public abstract class ExecuteCommandBehaviour : AttachedBehaviour
    {
        protected void ExecuteCommand(DependencyObject dependencyObject, object parameter)
        {
            DependencyProperty property = Property;

            // The command is read from the element itself, so one shared behaviour can run a
            // different command for each element. A missing value or one that is not an ICommand
            // does nothing.
            ICommand command = dependencyObject.GetValue(property) as ICommand;
            if (command == null)
                return;

            // The same parameter goes to both CanExecute and Execute.
            if (command.CanExecute(parameter))
                command.Execute(parameter);
        }
    }
}
