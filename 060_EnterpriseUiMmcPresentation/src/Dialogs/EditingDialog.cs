/*
 * Windows Forms dialog that frames WPF content with OK, cancel and help commands. The OK command
 * calls the virtual OnOkCommanded, and its can-execute consults OkCommandCanExecute, which
 * subclasses or callers can replace. Cancel closes with DialogResult.Cancel. When the form closes,
 * the view model and its commands are disposed. Cancelled is then raised for any result other than
 * OK, so closing through the window frame also counts as cancellation.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Controls.Dialogs.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
  public class EditingDialog : WindowsFormHostingWpfView
  {
    /// <summary>
    /// Uses EmptyHelpExecutor.Instance when no help executer is given.
    /// </summary>
    public EditingDialog(string caption, UIElement content)
      : this(caption, content, EmptyHelpExecutor.Instance)
    {}

    public EditingDialog(string caption, UIElement content, IHelpExecuter helpExecuter)
      : base(caption)
    {
      AdvancedGuard.CheckValuesNotNull(new { content, helpExecuter });

      FormClosed += OnFormClosed;

      // The can-execute lambda reads the OkCommandCanExecute property on each query, so a later
      // assignment takes effect without rebuilding the command.
      _viewModel = new EditingDialogViewModel(helpExecuter,
                                              new DisposableRelayCommand(_ => OnOkCommanded(), _ => OkCommandCanExecute()),
                                              new DisposableRelayCommand(_ => OnCancelCommanded()));
      var editingDialogView = new EditingDialogView { DataContext = _viewModel };
      editingDialogView.SetContent(content);
      View = editingDialogView;
    }

    public Func<bool> OkCommandCanExecute
    {
      get
      {
        return _okCommandCanExecute;
      }
      set
      {
        // A null delegate is rejected. The initial Functions.GetTrue keeps OK enabled until a
        // condition is assigned.
        _okCommandCanExecute = Guard.GetNotNull(value, "OkCommandCanExecute");
      }
    }

    public event Action Cancelled
    {
      add
      {
        _cancelled += value;
      }
      remove
      {
        _cancelled -= value;
      }
    }

    public bool IsOkButtonDefault
    {
      get
      {
        return _viewModel.IsOkButtonDefault;
      }
      set
      {
        _viewModel.IsOkButtonDefault = value;
      }
    }

    public void SetValidationErrorMessage(string validationErrorMessage)
    {
      _viewModel.ValidationErrorString = validationErrorMessage;
    }

    protected void CloseWithOk()
    {
      // DialogResult is set before Close, so OnFormClosed sees OK and does not raise Cancelled.
      DialogResult = DialogResult.OK;
      Close();
    }

    protected void CloseWithCancel()
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    protected virtual void OnCancelCommanded()
    {
      CloseWithCancel();
    }

    protected virtual void OnOkCommanded()
    {
      CloseWithOk();
    }

    void OnFormClosed(object unused1, FormClosedEventArgs unused2)
    {
      // The view model is disposed on every close, whatever the result, which also disposes its
      // commands.
      _viewModel.Dispose();
      if (DialogResult != DialogResult.OK)
        _cancelled();
    }

    private readonly EditingDialogViewModel _viewModel;
    /// <summary>
    /// Starts as a do-nothing delegate, so OnFormClosed can invoke it when no handler was added.
    /// </summary>
    private Action _cancelled = Enterprise.Common.Actions.DoNothing;
    private Func<bool> _okCommandCanExecute = Functions.GetTrue;
  }
}
