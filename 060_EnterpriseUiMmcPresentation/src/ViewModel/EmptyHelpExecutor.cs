/*
 * A single-instance help executor whose keyboard handling command is always the shared disabled
 * command, so it never handles keys.
 */
using System.Windows.Input;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    internal sealed class EmptyHelpExecutor : IHelpExecuter
    {
        public static readonly EmptyHelpExecutor Instance = new EmptyHelpExecutor();

        private EmptyHelpExecutor()
        {
        }

        public ICommand KeyboardHandleCommand
        {
            get { return CommandSkeleton.Disabled; }
        }
    }
}
