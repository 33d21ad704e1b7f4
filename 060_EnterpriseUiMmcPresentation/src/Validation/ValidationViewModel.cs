/*
 * Collects WPF binding validation errors routed through ValidationErrorCommand and exposes a
 * single message for display. Each added error is cached, keyed by the error object. Removing an
 * error drops it from the cache and shows one of the remaining messages, or an empty string when
 * none remain. HasValidationErrors is derived from that message, so both properties are announced
 * together on every change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Input;

using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Validation
{
    public sealed class ValidationViewModel : ViewModelBase
    {
        /// <summary>
        /// Maps each active ValidationError to its display message; only emptying this cache clears
        /// the shown message on removal.
        /// </summary>
        private readonly Dictionary<object, string> _errorCache = new Dictionary<object, string>();
        private string _errorString;

        public ValidationViewModel()
        {
            ValidationErrorCommand = new CommandSkeleton(ValidationError, Functions.GetTrue);
        }

        public string ErrorString
        {
            get
            {
                return _errorString;
            }
            private set
            {
                _errorString = value;
                // HasValidationErrors has no setter of its own, so its change notification is
                // raised here alongside ErrorString.
                this.InvokePropertyChanged(() => ErrorString);
                this.InvokePropertyChanged(() => HasValidationErrors);
            }
        }

        public bool HasValidationErrors
        {
            get
            {
                return !String.IsNullOrEmpty(_errorString);
            }
        }

        public ICommand ValidationErrorCommand
        {
            get;
            private set;
        }

        private void ValidationError(object param)
        {
            // Anything other than ValidationErrorEventArgs, including null, is ignored and left
            // unhandled.
            var validationError = param as ValidationErrorEventArgs;
            if (validationError == null)
            {
                return;
            }
            if (validationError.Action == ValidationErrorEventAction.Removed)
            {
                _errorCache.Remove(validationError.Error);
                // Example: errors A and B are cached and A is removed, so B's message is shown.
                // When B is then removed, the cache is empty, the message becomes empty and
                // HasValidationErrors turns false.
                ErrorString = _errorCache.Values.FirstOrDefault() ?? String.Empty;
            }
            else
            {
                ErrorString = GetValidationErrorMessage(validationError.Error);
                // Keyed by the error itself, so a source that adds a second error before its first
                // one is removed keeps both until each is removed.
                _errorCache[validationError.Error] = ErrorString;
            }
            validationError.Handled = true;
        }

        private static string GetValidationErrorMessage(ValidationError error)
        {
            if (error == null)
            {
                return String.Empty;
            }

            // An exception raised through a reflection call arrives wrapped in
            // TargetInvocationException, and the inner message is the meaningful one. Only that
            // exact type is unwrapped, not subclasses.
            if (error.Exception != null &&
                error.Exception.GetType().Equals(typeof(TargetInvocationException)) &&
                error.Exception.InnerException != null)
            {
                return error.Exception.InnerException.Message;
            }

            return error.ErrorContent.ToString();
        }
    }
}
