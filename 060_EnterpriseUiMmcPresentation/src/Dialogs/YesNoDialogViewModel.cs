/*
 * View model for the yes/no view: it exposes the question text, one command per button and which
 * button is the default.
 */
using System;
using System.Windows.Forms;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
	public sealed class YesNoDialogViewModel : ViewModelBase
	{
		/// <summary>
		/// Receives DialogResult.Yes or DialogResult.No when a button command runs.
		/// </summary>
		private readonly Action<DialogResult> _buttonAction;
		private readonly ConfirmationDefaultMessageBoxButton _defaultButton;

		public YesNoDialogViewModel(string text, Action<DialogResult> buttonAction,
		                            ConfirmationDefaultMessageBoxButton defaultButton)
		{
			Guard.CheckNotEmpty(text, "text");
			AdvancedGuard.CheckValuesNotNull(new {buttonAction});

			Text = text;

			_buttonAction = buttonAction;
			_defaultButton = defaultButton;
		}

		public string Text { get; private set; }

		public ICommand YesCommand
		{
			// Each read builds a fresh command bound to its fixed result.
			get { return MakeCommand(DialogResult.Yes); }
		}

		public ICommand NoCommand
		{
			get { return MakeCommand(DialogResult.No); }
		}

		/// <summary>
		/// For a default value other than Yes or No, both flags are false.
		/// </summary>
		public bool IsYesButtonDefault
		{
			get { return _defaultButton == ConfirmationDefaultMessageBoxButton.Yes; }
		}

		public bool IsNoButtonDefault
		{
			get { return _defaultButton == ConfirmationDefaultMessageBoxButton.No; }
		}

		private ICommand MakeCommand(DialogResult result)
		{
			return new CommandSkeleton(() => _buttonAction(result));
		}
	}
}
