/*
 * Extension overloads that call an ICommand's Execute and CanExecute with a null parameter, after
 * passing the command to AdvancedGuard.CheckValuesNotNull.
 */
using System.Windows.Input;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation
{
    public static class CommandExtensions
    {
        public static void Execute(this ICommand command)
        {
            AdvancedGuard.CheckValuesNotNull(command);
            command.Execute(null);
        }

        public static bool CanExecute(this ICommand command)
        {
            AdvancedGuard.CheckValuesNotNull(command);
            return command.CanExecute(null);
        }
    }
}
