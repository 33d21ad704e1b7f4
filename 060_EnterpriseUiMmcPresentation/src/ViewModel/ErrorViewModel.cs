/*
 * Holds an error's message, suggested user actions, exception details and a flag for whether the
 * details are shown, raising a change notification on every set. The copy constructor lets a
 * filled model act as a template for a new, independently bindable instance.
 */
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public class ErrorViewModel : ViewModelBase
    {
        private string _message;
        private string _suggestedUserActions;
        private string _exceptionDetails;
        private bool _showExceptionDetails;

        public ErrorViewModel()
        {}

        /// <summary>
        /// Copies the four values through their setters, so each one raises a change notification;
        /// a null source is rejected.
        /// </summary>
        public ErrorViewModel(ErrorViewModel baseModel)
        {
            AdvancedGuard.CheckValuesNotNull(baseModel);
            Message = baseModel.Message;
            SuggestedUserActions = baseModel.SuggestedUserActions;
            ExceptionDetails = baseModel.ExceptionDetails;
            ShowExceptionDetails = baseModel.ShowExceptionDetails;
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
                // Every setter here notifies even when the value is unchanged, unlike a setter
                // that compares the new value first.
                InvokePropertyChanged(() => Message);
            }
        }

        public string SuggestedUserActions
        {
            get
            {
                return _suggestedUserActions;
            }
            set
            {
                _suggestedUserActions = value;
                InvokePropertyChanged(() => SuggestedUserActions);
            }
        }

        public string ExceptionDetails
        {
            get
            {
                return _exceptionDetails;
            }
            set
            {
                _exceptionDetails = value;
                InvokePropertyChanged(() => ExceptionDetails);
            }
        }

        public bool ShowExceptionDetails
        {
            get
            {
                return _showExceptionDetails;
            }
            set
            {
                _showExceptionDetails = value;
                InvokePropertyChanged(() => ShowExceptionDetails);
            }
        }
    }
}
