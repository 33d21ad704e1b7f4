/*
 * One key/value row of the properties dialog. Key must be non-null while Value may be null.
 * IsSpecial defaults to false, and the consolidated properties path sets it only for the last row.
 */
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
	public class BackupObjectSinglePropertyViewModel : ViewModelBase
	{
		public BackupObjectSinglePropertyViewModel(string key, string value)
			: this(key, value, false)
		{
		}
		
		public BackupObjectSinglePropertyViewModel(string key, string value, bool isSpecial)
		{
			Key = Guard.GetNotNull(key, "key");
			Value = value;
			IsSpecial = isSpecial;
		}

		public string Key { get; private set; }
		public string Value { get; private set; }
		public bool IsSpecial { get; private set; }
	}
}
