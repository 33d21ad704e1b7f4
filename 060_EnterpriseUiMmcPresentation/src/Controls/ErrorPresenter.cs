/*
 * Turns an exception into a modal error dialog. The injected filter maps the exception to an
 * ErrorViewModel on the caller's thread. The dialog is then built and shown either at once or
 * through a post to the stored synchronization context. ReportError wraps the model in a
 * RichErrorViewModel whose close command closes the hosting dialog, so the view can dismiss
 * itself. SilentModeEnabled is read when the dialog is about to be shown, so it also suppresses
 * reports that were posted but have not yet run.
 */
using System;
using System.Windows;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Patterns;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Dialogs;
using Enterprise.Ui.Mmc.Presentation.View;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls
{
	public sealed class ErrorPresenter : IGeneralErrorPresenter
	{
		private readonly IDialogPresenter _dialogPresenter;
		private readonly IHandler<Exception, ErrorViewModel> _errorFilter;

		private readonly ISynchronizationContext _synchronizationContext;
		private readonly IResourceProvider _resourceProvider;

		public ErrorPresenter(IDialogPresenter dialogPresenter, IHandler<Exception, ErrorViewModel> errorFilter,
		                      ISynchronizationContext synchronizationContext, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new {dialogPresenter, errorFilter, synchronizationContext, resourceProvider});

			_dialogPresenter = dialogPresenter;
			_errorFilter = errorFilter;
			_synchronizationContext = synchronizationContext;
			_resourceProvider = resourceProvider;
		}

		#region IGeneralErrorPresenter Members

		public bool SilentModeEnabled { get; set; }

		public void PresentError(Exception exception)
		{
			ErrorViewModel errorViewModel = _errorFilter.Handle(exception);
			// With a current context available the dialog is shown synchronously; otherwise the
			// report is queued and PresentError returns before it appears.
			if (CurrentSynchronizationContext.Available)
			{
				ReportError(errorViewModel);
			}
			else
			{
				_synchronizationContext.Post(() => ReportError(errorViewModel));
			}
		}

		#endregion

		private void ReportError(ErrorViewModel errorViewModel)
		{
			if (SilentModeEnabled)
			{
				return;
			}

			using (var dialog = new WindowsFormHostingWpfView(_resourceProvider.GetString_Common_ProductName()))
			{
				var error = new RichErrorViewModel(errorViewModel) {CloseCommand = new CommandSkeleton(dialog.Close)};
				var errorView = new ErrorViewForPopup {DataContext = error, MaxWidth = ErrorView.MaxWidthInsideDialog};

				dialog.View = errorView;

				_dialogPresenter.ShowDialog(dialog);
			}
		}
	}
}
