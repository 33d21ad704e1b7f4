using System.Windows.Controls;

namespace Lanrodex.Ui.Mmc.Backup.View
{
	/// <summary>
	/// Interaction logic for BackupServiceConfigurationView.xaml
	/// </summary>
	public partial class BackupSubsystemPropertiesView : UserControl
	{
		public BackupSubsystemPropertiesView()
		{
			// Sets up the two checkboxes that enable the storage size and retention limits.
			InitializeComponent();
		}
	}
}
