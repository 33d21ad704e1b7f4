using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Validation;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel
{
    /// <summary>ViewModel for a page in navigation bar</summary>
    /// <remarks>
    /// Only some ViewModels are accessible as views for user. They are wrapped in this ViewModels.
    /// After move next and before move next actions are commands implemented as IAsyncCommandExecuter.
    /// </remarks>
    public abstract class PageViewModel : ViewModelBase
    {
        #region Construction

        /// <summary>
        /// Ctor uses empty commands for after move next and before move next commands.
        /// </summary>
        protected PageViewModel()
            : this(new EmptyAsyncCommand(), new EmptyAsyncCommand())
        {
        }

        /// <summary>
        /// Ctor initializes IsVisible property to true.
        /// </summary>
        /// <param name="afterMoveNextCommand">AfterMoveNext command <see cref="IAsyncCommandExecuter"/></param>
        /// <param name="beforeMoveNextCommand">BeforeMoveNext command <see cref="IAsyncCommandExecuter"/></param>
        protected PageViewModel(IAsyncCommandExecuter afterMoveNextCommand,IAsyncCommandExecuter beforeMoveNextCommand)
            : this(afterMoveNextCommand, beforeMoveNextCommand, true)
        {
        }

        /// <summary>
        /// Base ctor
        /// </summary>
        /// <param name="afterMoveNextCommand">AfterMoveNext command <see cref="IAsyncCommandExecuter"/></param>
        /// <param name="beforeMoveNextCommand">BeforeMoveNext command <see cref="IAsyncCommandExecuter"/></param>
        /// <param name="isVisible">IsVisible default value  <see cref="IsVisible"/></param>
        protected PageViewModel(IAsyncCommandExecuter afterMoveNextCommand, IAsyncCommandExecuter beforeMoveNextCommand, bool isVisible)
        {
            // Both commands are required; the parameterless constructor supplies EmptyAsyncCommand
            // for each.
            AfterMoveNextCommand = afterMoveNextCommand.GetNotNull("afterMoveNextCommand");
            BeforeMoveNextCommand = beforeMoveNextCommand.GetNotNull("beforeMoveNextCommand");
            // Fixed at construction because the setter is private; it defaults to true.
            IsVisible = isVisible;
        }
        #endregion

        #region Public Interface
        /// <summary>Overidable method to make all self-validation <see cref="ValidationResults"/></summary>
        /// <returns>Validation results. Valid result by default.</returns>
        public virtual ValidationResults ValidateSelf()
        {
            // An empty result set counts as valid; subclasses override this to report their own
            // errors.
            return new ValidationResults();
        }

        /// <summary>AfterMoveNext IAsyncCommandExecuter.</summary>
        public IAsyncCommandExecuter AfterMoveNextCommand { get; private set; }

        /// <summary>BeforeMoveNext IAsyncCommandExecuter.</summary>
        public IAsyncCommandExecuter BeforeMoveNextCommand { get; private set; }

        /// <summary>True if page should be visible, false otherwise. </summary>
        public bool IsVisible { get; private set; }
        #endregion
    }
}
