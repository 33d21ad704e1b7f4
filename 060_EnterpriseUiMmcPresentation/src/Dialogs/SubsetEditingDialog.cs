/*
 * Ties the editing dialog to an ISubsetEditableObject. Showing the dialog begins an edit and
 * cancelling cancels it. Whether OK is enabled is decided by re-validating the object and showing
 * the first error, if any. Pressing OK commits the edit before the base OK handling runs.
 */
using System.Linq;
using System.Windows;
using Enterprise.Common;
using Enterprise.Configuration.Editing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;


namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
  public class SubsetEditingDialog : EditingDialog
  {
    #region Construction

    public SubsetEditingDialog(string caption, UIElement view, ISubsetEditableObject subsetEditableObject,
      IHelpExecuter helpExecuter) : base(caption, view, helpExecuter)
    {
      AdvancedGuard.CheckValuesNotNull(view, subsetEditableObject, helpExecuter);

      Guard.CheckNotEmpty(caption, "caption");


      _subsetEditableObject = subsetEditableObject;


      // BeginEdit is subscribed to Shown, so the edit snapshot is taken only once the dialog
      // appears.
      Shown += _subsetEditableObject.BeginEdit;

      Cancelled += _subsetEditableObject.CancelEdit;

      // Validation runs on every can-execute query, so the displayed message follows each edit.
      OkCommandCanExecute = () =>
      {
        var validationResults = _subsetEditableObject.Validate();


        // Only the first failure is shown; a valid result clears the message, which hides the
        // error area.
        SetValidationErrorMessage(validationResults.IsValid ? string.Empty : validationResults.First().Message);


        return validationResults.IsValid;
      };
    }

    #endregion


    #region Overrides of EditingDialog

    protected override void OnOkCommanded()
    {
      // The edit is committed before the base handler runs.
      _subsetEditableObject.EndEdit();


      base.OnOkCommanded();
    }

    #endregion


    #region Private Fields and Constants

    private readonly ISubsetEditableObject _subsetEditableObject;

    #endregion
  }
}
