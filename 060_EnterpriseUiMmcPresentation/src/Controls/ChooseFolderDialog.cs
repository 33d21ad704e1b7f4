/*
 * Asks the user for a folder through a modal WinForms folder browser and hands the chosen path to
 * a caller-supplied continuation. The continuation runs only when the dialog returns OK, so
 * cancelling calls nothing back.
 */
using System;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Ui.Mmc.InputServices;

namespace Enterprise.Ui.Mmc.Presentation.Controls
{
  public sealed class ChooseFolderDialog : IUserFolderRequester
  {
    private readonly IComponentLogger _componentLogger;

    public ChooseFolderDialog(IComponentLogger componentLogger)
    {
      _componentLogger = Guard.GetNotNull(componentLogger, "componentLogger");
    }

    #region Implementation of IUserFolderRequester

    public void RequestFolder(Action<string> folderProvidedContinuation)
    {
      Guard.CheckNotNull(folderProvidedContinuation, "folderProvidedContinuation");

      using (var folderBrowserDialog = new FolderBrowserDialog())
      {
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
          string folder = string.Empty;

          // If reading SelectedPath throws NotSupportedException, the error is logged and the
          // continuation still runs, receiving an empty string.
          try
          {
            folder = folderBrowserDialog.SelectedPath;
          }
          catch (NotSupportedException e)
          {
            _componentLogger.Write(EventSeverity.Error, e.ToString());
          }

          folderProvidedContinuation(folder);
        }
      }
    }

    #endregion
  }
}
