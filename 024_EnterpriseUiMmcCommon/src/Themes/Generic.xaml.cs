/*
 * Runs the ICommand stored in a chosen dependency property of an element, passing the element
 * itself as the command parameter.
 */
namespace Enterprise.Ui.Mmc.Common.Themes
{
    #region Using

    using System.Windows;
    using System.Windows.Input;

    using Guard = Enterprise.Common.Guard;

    #endregion

    public sealed partial class Generic
    {
        #region Static methods

        private static void ExecuteControlCommand(DependencyObject dependencyObject, DependencyProperty commandProperty)
        {
            // A null property argument throws, while a null element or a property that holds no
            // ICommand quietly does nothing.
            Guard.CheckNotNull(commandProperty, "commandProperty");

            if (dependencyObject == null)
            {
                return;
            }

            var command = dependencyObject.GetValue(commandProperty) as ICommand;
            if (command == null)
            {
                return;
            }

            command.Execute(dependencyObject);
        }

        #endregion
    }
}
