/*
 * Wraps an action and a can-run condition in a command. Every constructor ends in the one taking
 * an Action<object> and a Func<object, bool>, so the parameterless forms are adapted by lambdas
 * that ignore the parameter. CanExecuteChanged fires only when the owner calls
 * RaiseCanExecuteChanged.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.Commands
{
    /// <summary>
    /// A command made of an action and a condition on whether it can run; the owner calls
    /// RaiseCanExecuteChanged when the condition may have changed.
    /// </summary>
    public class CommandSkeleton : IRaisableCommand
    {
        /// <summary>
        /// A command that never runs.
        /// </summary>
        public static readonly CommandSkeleton Disabled = new CommandSkeleton(Enterprise.Common.Actions.DoNothing, () => false);

        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public CommandSkeleton(Action execute)
            : this(execute, Functions.GetTrue<object>)
        {
        }

        public CommandSkeleton(Action execute, Func<bool> canExecute)
            : this(execute, parameter => canExecute())
        {
        }

        /// <summary>
        /// Here Guard.GetNotNull runs inside the lambda, so a null parameterless action is checked
        /// only when Execute runs, not when the command is built.
        /// </summary>
        public CommandSkeleton(Action execute, Func<object, bool> canExecute)
            : this(parameter => Guard.GetNotNull(execute, "execute")(), canExecute)
        {
        }

        public CommandSkeleton(Action<object> execute)
            : this(execute, Functions.GetTrue<object>)
        {
        }

        public CommandSkeleton(Action<object> execute, Func<object, bool> canExecute)
        {
            _execute = Guard.GetNotNull(execute, "execute");
            _canExecute = Guard.GetNotNull(canExecute, "canExecute");
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            // The handler is copied to a local first, so a handler removed after the null check
            // cannot leave a null delegate to call.
            var handler = CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
