/*
 * Code-behind of a content control view; it only loads its XAML markup.
 */
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc.Presentation.View
{
  public sealed partial class ContentControlWithHelpTopicAsDataContext
  {
    #region Construction

    public ContentControlWithHelpTopicAsDataContext()
    {
      InitializeComponent();
    }

    #endregion
  }
}
