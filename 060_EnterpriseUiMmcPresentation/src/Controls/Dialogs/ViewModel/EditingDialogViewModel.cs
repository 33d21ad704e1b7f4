/*
 * Backs the editing dialog's view with OK, cancel and help commands, plus two bindable values:
 * whether OK is the default button, and the validation error text. When the caller passes no OK or
 * cancel command, a do-nothing command is supplied in its place. The help command is built from
 * the help executer. Disposal disposes all three commands together.
 */
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Dialogs.ViewModel
{
  public class EditingDialogViewModel : ViewModelBase
  {
    public EditingDialogViewModel(IHelpExecuter helpExecuter,
                                  ICommand okCommand = null,
                                  ICommand cancelCommand = null)
    {
      Guard.CheckNotNull(helpExecuter, "helpExecuter");
      _helpExecuter = helpExecuter;
      // A do-nothing relay command is passed as the fallback, so OkCommand and CancelCommand are
      // meant to be usable even when the caller gives no command.
      OkCommand = Guard.GetNotNull(okCommand, "okCommand", new DisposableRelayCommand(_ => { }));
      CancelCommand = Guard.GetNotNull(cancelCommand, "cancelCommand", new DisposableRelayCommand(_ => { }));
      ShowHelpCommand = HelpExecutionRelayCommand.Create(_helpExecuter);
    }

    public bool IsOkButtonDefault
    {
      get
      {
        return _isOkButtonDefault;
      }

      set
      {
        _isOkButtonDefault = value;
        // Unlike ValidationErrorString, this setter raises the notification on every assignment,
        // even when the value is unchanged.
        InvokePropertyChanged(() => IsOkButtonDefault);
      }
    }

    public string ValidationErrorString
    {
      get
      {
        return _validationErrorString;
      }
      set
      {
        // An equal string raises no notification, so setting the same error again does not refresh
        // bindings.
        if (_validationErrorString == value)
          return;
        _validationErrorString = value;
        InvokePropertyChanged(() => ValidationErrorString);
      }
    }

    public ICommand OkCommand
    {
      get;
      private set;
    }

    public ICommand CancelCommand
    {
      get;
      private set;
    }

    public ICommand ShowHelpCommand
    {
      get;
      private set;
    }

    protected override void Dispose(bool disposing)
    {
      // Commands are disposed only on explicit disposal and only while not yet disposed, so
      // repeated Dispose calls do not dispose them twice.
      if (!IsDisposed && disposing)
      {
        OkCommand.DoDispose();
        CancelCommand.DoDispose();
        ShowHelpCommand.DoDispose();
      }
      base.Dispose(disposing);
    }

    private readonly IHelpExecuter _helpExecuter;
    private bool _isOkButtonDefault;
    private string _validationErrorString;
  }
}
