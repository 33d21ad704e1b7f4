/*
 * Holds what a result pane binds to: the node image and name, button visibility, refresh, save and
 * cancel commands, a help executer and a validation view model. Only the help executer is required
 * at construction; the commands and display values are assigned afterwards through their setters.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Validation;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane.ViewModel
{
	public sealed class ResultPaneParentViewModel : ViewModelBase
	{
		public ResultPaneParentViewModel(IHelpExecuter helpExecuter)
		{
			// Throws on a null help executer, since HelpExecuter hands it out without further
			// checks.
			AdvancedGuard.CheckValuesNotNull(helpExecuter);
			_helpExecuter = helpExecuter;
			// Created once here; the private setter means no outside code can replace it.
			Validation = new ValidationViewModel();
		}

		public ICommand RefreshCommand { get; set; }

		public ICommand SaveCommand { get; set; }

		public ICommand CancelCommand { get; set; }

		public IHelpExecuter HelpExecuter
		{
			get { return _helpExecuter; }
		}

		public ValidationViewModel Validation { get; private set; }

		public ImageSource NodeImage { get; set; }

		public string NodeName { get; set; }

		public Visibility ButtonsVisibility { get; set; }

		private readonly IHelpExecuter _helpExecuter;
	}
}
