/*
 * Wraps a ViewModelBasedErrorPresenter's current ErrorViewModel in a RichErrorViewModel for the
 * result pane, and rebuilds that wrapper whenever the presenter signals a change. Every rebuilt
 * wrapper gets the same reload command, which raises ReloadRequested, so the refresh action stays
 * in place each time the shown error is swapped.
 */
using System;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Helpers;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane.ViewModel
{
    public sealed class ErrorPaneViewModel : ViewModelBase
    {
        private readonly ICommand _reloadCommand; 
        private RichErrorViewModel _richErrorViewModel;

        /// <summary>
        /// Starts as a no-op, so the reload command can invoke it when nothing has subscribed.
        /// </summary>
        public event Action ReloadRequested = Enterprise.Common.Actions.DoNothing; 

        public ErrorPaneViewModel(ViewModelBasedErrorPresenter errorPresenter)
        {
            AdvancedGuard.CheckValuesNotNull(errorPresenter);

            _reloadCommand = new CommandSkeleton(() => ReloadRequested());
            // The handler ignores the event arguments, rereads the presenter's ErrorViewModel and
            // builds a new wrapper each time.
            errorPresenter.ErrorViewModelChanged += (_, __) => SetupViewModelFromErrorPresenter(errorPresenter);
            SetupViewModelFromErrorPresenter(errorPresenter);
        }

        public RichErrorViewModel RichErrorViewModel
        {
            get
            {
                return _richErrorViewModel;
            }

            private set
            {
                _richErrorViewModel = value;
                InvokePropertyChanged(() => RichErrorViewModel);
            }
        }

        private void SetupViewModelFromErrorPresenter(ViewModelBasedErrorPresenter errorPresenter)
        {
            ErrorViewModel errorViewModel = errorPresenter.ErrorViewModel;
            RichErrorViewModel = new RichErrorViewModel(errorViewModel) {RefreshCommand = _reloadCommand};
        }
    }
}
