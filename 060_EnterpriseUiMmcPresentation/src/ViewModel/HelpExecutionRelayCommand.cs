using System.Windows;
using System.Windows.Input;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// A Help button's command: it does what F1 does on the element given as the parameter (the
    /// focused element when none is given); an element not shown in a window gets no help.
    /// </summary>
    public static class HelpExecutionRelayCommand
    {
        public static ICommand Create(IHelpExecuter helpExecuter)
        {
            Guard.CheckNotNull(helpExecuter, "helpExecuter");

            return new DisposableRelayCommand(parameter =>
                {
                    var element = (parameter as DependencyObject) ?? (Keyboard.FocusedElement as DependencyObject);
                    var inputSource = element == null ? null : PresentationSource.FromDependencyObject(element);
                    if (inputSource == null)
                        return;

                    var helpKey = new KeyEventArgs(Keyboard.PrimaryDevice, inputSource, 0, Key.F1)
                        {
                            RoutedEvent = Keyboard.KeyDownEvent,
                            Source = element
                        };
                    helpExecuter.KeyboardHandleCommand.Execute(helpKey);
                });
        }
    }
}
