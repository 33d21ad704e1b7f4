using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Helpers;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Ea = Enterprise.Common.Actions;
using System.Windows.Input;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// Extends the error view model by providing copy function. To be used in cases that requires extended views.
    /// </summary>
    public sealed class RichErrorViewModel : ViewModelBase
    {
        /// <summary>
        /// Both commands start as CommandSkeleton.Disabled so bindings never see null. The setters
        /// reject null for the same reason.
        /// </summary>
        private ICommand _refreshCommand = CommandSkeleton.Disabled;
        private ICommand _closeCommand = CommandSkeleton.Disabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="RichErrorViewModel"/> class.
        /// </summary>
        /// <param name="errorViewModel">The error view model instance.</param>
        public RichErrorViewModel(ErrorViewModel errorViewModel)
        {
            AdvancedGuard.CheckValuesNotNull(errorViewModel);

            ErrorViewModel = errorViewModel;
            // The details are read each time the command runs, not at construction. Later changes
            // to the error view model are therefore copied as they stand.
            CopyCommand = new CommandSkeleton(
                _ =>
                    ClipboardHelpers.SetTextReliably(ErrorViewModel.ExceptionDetails));
        }

        /// <summary>
        /// Gets the error view model.
        /// </summary>
        /// <value>The error view model.</value>
        public ErrorViewModel ErrorViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the copy command.
        /// </summary>
        /// <value>The copy command.</value>
        public ICommand CopyCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the refresh command.
        /// </summary>
        /// <value>The refresh command.</value>
        public ICommand RefreshCommand
        {
            get
            {
                return _refreshCommand;
            }

            set
            {
                _refreshCommand = Guard.GetNotNull(value, "value");
                this.InvokePropertyChanged(() => RefreshCommand);
            }
        }

        /// <summary>
        /// Gets the close command.
        /// </summary>
        /// <value>The close command.</value>
        public ICommand CloseCommand
        {
            get
            {
                return _closeCommand;
            }

            set
            {
                _closeCommand = Guard.GetNotNull(value, "value");
                this.InvokePropertyChanged(() => CloseCommand);
            }
        }
    }
}
