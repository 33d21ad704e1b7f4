using System.Windows.Controls;

namespace Ui.Mmc.Controls.AdObjectsEditableList
{
  /// <summary>
  /// Interaction logic for AdObjectsEditableList.xaml
  /// </summary>
  public partial class AdObjectsEditableList : UserControl
  {
    /// <summary>
    /// Control markup is empty; the view model holds the list behaviour.
    /// </summary>
    public AdObjectsEditableList()
    {
      InitializeComponent();
    }
  }
}
