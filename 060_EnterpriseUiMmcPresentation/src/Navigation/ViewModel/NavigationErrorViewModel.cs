/*
 * Turns an exception into an ErrorViewModel for display. It pairs the injected error filter with a
 * fixed suggested-actions text, and publishes the result through a change-notifying property so
 * bound views refresh.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Patterns;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel {
    public sealed class NavigationErrorViewModel : ViewModelBase {
        public NavigationErrorViewModel(IHandler<Exception, ErrorViewModel> errorFilter, string suggestedUserActions) {
            AdvancedGuard.CheckValuesNotNull(errorFilter, suggestedUserActions);

            _suggestedUserActions = suggestedUserActions;
            _errorFilter = errorFilter;
        }

        public ErrorViewModel ErrorModel {
            get { return _errorModel; }
            // The value goes through the not-null check, so ErrorModel can only be replaced by a
            // real model. It stays null until ShowError first runs.
            private set {
                AdvancedGuard.CheckValuesNotNull(value);

                _errorModel = value;
                InvokePropertyChanged(() => ErrorModel);
            }
        }

        public void ShowError(Exception exception) {
            AdvancedGuard.CheckValuesNotNull(exception);

            // A new provider is built on each call. Its delegating handler ignores the exception
            // and returns the constructor's suggested-actions text, so every error carries the
            // same suggestion.
            ErrorModel = new SuggestedActionSpecifyingErrorProvider(_errorFilter, new DelegatingHandler<Exception, string>(_ => _suggestedUserActions)).Handle(exception);
        }

        private readonly string _suggestedUserActions;
        private ErrorViewModel _errorModel;
        private readonly IHandler<Exception, ErrorViewModel> _errorFilter;
    }
}
