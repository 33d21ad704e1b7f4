using System.Windows.Controls;

namespace Ui.Mmc.Controls.Backup.MVVM.View
{
	/// <summary>
	/// Interaction logic for BackupObjectPropertiesView.xaml
	/// </summary>
	public partial class BackupObjectPropertiesView : UserControl
	{
		/// <summary>
		/// Code-behind only loads the XAML; the view has no logic of its own.
		/// </summary>
		public BackupObjectPropertiesView()
		{
			InitializeComponent();
		}
	}
}
