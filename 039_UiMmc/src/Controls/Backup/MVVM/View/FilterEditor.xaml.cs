namespace Ui.Mmc.Controls.Backup.MVVM.View {
  using System.Windows.Controls;

  /// <summary>
  /// Interaction logic for FilterEditor.xaml
  /// </summary>
  public partial class FilterEditor : UserControl {
    /// <summary>
    /// The view has no logic of its own; everything comes through its data context.
    /// </summary>
    public FilterEditor() {
      InitializeComponent();
    }
  }
}
