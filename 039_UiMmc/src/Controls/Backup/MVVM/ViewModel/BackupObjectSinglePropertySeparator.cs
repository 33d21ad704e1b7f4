/*
 * Data-free marker; its place among property rows marks a separator.
 */
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
	public class BackupObjectSinglePropertySeparator : ViewModelBase
	{
	}
}
