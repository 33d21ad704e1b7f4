/*
 * Puts the given text on the clipboard through Windows Forms Clipboard.SetText.
 */
using System.Windows.Forms;

namespace Enterprise.Ui.Mmc.Presentation.Helpers
{
  public static class ClipboardHelpers
  {
    public static void SetTextReliably(string text)
    {
      Clipboard.SetText(text);
    }
  }
}
