/*
 * Provides two independent attached behaviours for a PasswordBox. PasswordText mirrors the box's
 * Password both ways. Writing the property updates the box, and after the first write, each
 * PasswordChanged copies the box's Password back into the property. PasswordChangedCommand runs
 * the attached command with the current password while the box has focus. It also clears the
 * password whenever focus leaves. The command handlers look the command up at event time, so
 * replacing the command needs no re-subscription.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Enterprise.Ui.Mmc.Common;
using Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    /// <summary>
    /// Behavior support for a password watermark and a command bound to the PasswordChanged event.
    /// Use this only if passwords CANNOT be in view model, NEVER use it because you are too lazy
    /// </summary>
    public sealed class PasswordBoxBehaviour
    {
        /// <summary>
        /// Name under which the PasswordText attached property is registered.
        /// </summary>
        private const string PasswordTextPropertyName = "PasswordText";

        /// <summary>
        /// No default value is given, so the box-to-property mirror starts only after the first
        /// change of this property, when OnPasswordTextChanged subscribes OnPasswordChanged.
        /// </summary>
        public static readonly DependencyProperty PasswordTextProperty = DependencyProperty.RegisterAttached(PasswordTextPropertyName,
            typeof(string),
            typeof(PasswordBoxBehaviour),
            new PropertyMetadata(OnPasswordTextChanged));

        public static string GetPasswordText(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(PasswordTextProperty);
        }

        public static void SetPasswordText(DependencyObject dependencyObject, string value)
        {
            dependencyObject.SetValue(PasswordTextProperty, value);
        }

        /// <summary>
        /// Default is CommandSkeleton.Disabled; any change routes through
        /// PasswordChangedCommandHandler, which receives the box and the old and new commands.
        /// </summary>
        public static readonly DependencyProperty PasswordChangedCommandProperty = new DependencyPropertyRegisterer<ICommand, PasswordBox>("PasswordChangedCommand")
        {
            DefaultValue = CommandSkeleton.Disabled,
            OnValueChanged = PasswordChangedCommandHandler
        }
        .RegisterAttached<PasswordBoxBehaviour>();

        public static ICommand GetPasswordChangedCommand(DependencyObject dependencyObject)
        {
            return (ICommand)dependencyObject.GetValue(PasswordChangedCommandProperty);
        }

        public static void SetPasswordChangedCommand(DependencyObject dependencyObject, ICommand command)
        {
            dependencyObject.SetValue(PasswordChangedCommandProperty, command);
        }

        /// <summary>
        /// Non-PasswordBox targets are ignored.
        /// </summary>
        private static void OnPasswordTextChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = dependencyObject as PasswordBox;

            if (passwordBox == null)
                return;

            // Detaching before writing Password stops that write from raising OnPasswordChanged
            // and echoing back into PasswordText; reattaching afterwards also keeps a single
            // subscription.
            passwordBox.PasswordChanged -= OnPasswordChanged;
            var newPassword = (string)e.NewValue;

            // Skips the write when the box already holds the value, so a value echoed back from
            // the box does not reset the caret.
            if (passwordBox.Password != newPassword)
                passwordBox.Password = newPassword;

            passwordBox.PasswordChanged += OnPasswordChanged;
        }

        /// <summary>
        /// Copies the typed password into PasswordText, which raises OnPasswordTextChanged; there
        /// the equality check stops the loop.
        /// </summary>
        private static void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;

            if (passwordBox == null)
                return;

            passwordBox.SetValue(PasswordTextProperty, passwordBox.Password);
        }

        /// <summary>
        /// The old and new commands are not used; the handlers read the current command on each
        /// event, so this only ensures both events are hooked once.
        /// </summary>
        private static void PasswordChangedCommandHandler(
            PasswordBox passwordBox,
            ICommand oldCommand,
            ICommand newCommand)
        {
            passwordBox.PasswordChanged -= PasswordBoxPasswordChanged;
            passwordBox.PasswordChanged += PasswordBoxPasswordChanged;

            passwordBox.LostFocus -= PasswordBoxLostFocus;
            passwordBox.LostFocus += PasswordBoxLostFocus;
        }

        private static void PasswordBoxPasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;

            if (passwordBox == null)
                return;

            var command = GetPasswordChangedCommand(passwordBox);

            // Executes only when the box is focused, the password is non-empty, a command is set
            // and CanExecute accepts the password; e.g. the clear done on lost focus gives an
            // empty, unfocused box and runs nothing.
            if (passwordBox.IsFocused
                    && !string.IsNullOrEmpty(passwordBox.Password)
                    && command != null
                    && command.CanExecute(passwordBox.Password))
                command.Execute(passwordBox.Password);
        }

        private static void PasswordBoxLostFocus(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;

            if (passwordBox == null)
                return;

            // Clearing raises PasswordChanged, so if PasswordText is mirroring this box it becomes
            // empty too.
            passwordBox.Password = string.Empty;
        }
    }
}
