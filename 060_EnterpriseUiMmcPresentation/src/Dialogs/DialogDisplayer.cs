/*
 * Base for displaying a WinForms dialog: subclasses build the Form in CreateDialog, and Show
 * passes a newly created one to the injected dialog presenter on every call.
 */
using System.Windows.Forms;
using Enterprise.Common;


namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
  public abstract class DialogDisplayer
  {
    #region Construction

    protected DialogDisplayer(IDialogPresenter dialogPresenter)
    {
      _dialogPresenter = dialogPresenter.GetNotNull("dialogPresenter");
    }

    #endregion


    #region Implementation

    public void Show()
    {
      _dialogPresenter.ShowDialog(CreateDialog());
    }


    public abstract Form CreateDialog();

    #endregion


    #region Private Fields and Constants

    private readonly IDialogPresenter _dialogPresenter;

    #endregion
  }
}
