/*
 * Backs the editing dialog with its help executer, its OK and Cancel commands, whether OK is the
 * default button, and the validation message. The error visibility flag is derived from the
 * message, so setting the message raises change notices for both. Disposing the view model
 * disposes both commands, which means it owns them.
 */
using System;
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Configuration.Editing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;


namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
  internal sealed class EditingDialogViewModel : ViewModelBase, IDisposable
  {
    #region Construction

    public EditingDialogViewModel(IHelpExecuter helpExecuter,DisposableRelayCommand okCommand,
      DisposableRelayCommand cancelCommand)
    {
      AdvancedGuard.CheckValuesNotNull(helpExecuter, okCommand, cancelCommand);

      HelpExecuter = helpExecuter;

      OkCommand = okCommand;

      CancelCommand = cancelCommand;

      // Starting at an empty string means the validation element is hidden until an error is set.
      ValidationErrorString = string.Empty;
    }

    #endregion


    #region Properties

    public IHelpExecuter HelpExecuter { get; private set; }


    public DisposableRelayCommand OkCommand { get; private set; }


    public DisposableRelayCommand CancelCommand { get; private set; }


    public bool IsOkButtonDefault 
    {
      get
      {
        return _isOkbuttonDefault;
      }
      set
      {
        // Setting the same value again is ignored, so bindings get no needless change notices.
        if (_isOkbuttonDefault == value)
        {
          return;
        }


        _isOkbuttonDefault = value;
        InvokePropertyChanged(() => IsOkButtonDefault);
      }
    }


    /// <summary>
    /// True exactly when a non-empty validation message is set; null and empty both hide the
    /// element.
    /// </summary>
    public bool ValidationElementVisibility
    {
      get
      {
        return !string.IsNullOrEmpty(_validationErrorString);
      }
    }

    #endregion


    #region Validation Properties

    public string ValidationErrorString
    {
      get
      {
        return _validationErrorString;
      }
      set
      {
        if (_validationErrorString == value)
        {
          return;
        }


        _validationErrorString = value;
        InvokePropertyChanged(() => ValidationErrorString);

        // The visibility flag has no setter, so its change has to be announced from here.
        InvokePropertyChanged(() => ValidationElementVisibility);
      }
    }

    #endregion


    #region Implementation of IDisposable

    /// <summary>
    /// Both commands are disposed here, so callers must not keep using them afterward.
    /// </summary>
    public void Dispose()
    {
      OkCommand.Dispose();

      CancelCommand.Dispose();
    }

    #endregion


    #region Private Fields and Constants

    private bool _isOkbuttonDefault;
    private string _validationErrorString;

    #endregion
  }
}
