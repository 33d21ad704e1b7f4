/*
 * Turns an F1 key press into a help display. The keyboard command inspects the element that raised
 * the key event, reads its attached help topic and passes that topic to the help presenter. The
 * key event is marked handled only when a topic was shown, so F1 on an element with no topic keeps
 * routing.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.HelpPresenting;
using Enterprise.Ui.Mmc.Presentation.Helpers;
using Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public sealed class HelpExecuter : IHelpExecuter
    {
        private const Key HelpKey = Key.F1;
        private readonly IHelpPresenter _helpPresenter;

        public HelpExecuter(IHelpPresenter helpPresenter)
        {
            AdvancedGuard.CheckValuesNotNull(helpPresenter);

            _helpPresenter = helpPresenter;
            KeyboardHandleCommand = new CommandSkeleton(KeyboardKeyHandler);
        }

        public ICommand KeyboardHandleCommand { get; private set; }

        private void KeyboardKeyHandler(object state)
        {
            // Any parameter that is not a KeyEventArgs, including null, throws
            // NotSupportedException.
            var keyState =
                Guard.GetNotNull(state as KeyEventArgs,
                                 () => new NotSupportedException("state must be of " + typeof(KeyEventArgs) + " type"));
            if (keyState.Key == HelpKey)
                keyState.Handled = TryShowHelp(keyState);
        }

        private bool TryShowHelp(KeyEventArgs eventArgs)
        {
            var settingsUser = eventArgs.OriginalSource as DependencyObject;
            if (settingsUser == null)
                return false;

            string helpTopic = (string)settingsUser.GetValue(HelpTopic.HelpTopicProperty);
            // Null and empty topics both count as no topic.
            if (String.IsNullOrEmpty(helpTopic))
                return false;

            _helpPresenter.ShowHelpTopic(helpTopic);
            return true;
        }
    }
}
