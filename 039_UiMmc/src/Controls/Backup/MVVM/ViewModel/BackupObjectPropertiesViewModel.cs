/*
 * View model behind the properties dialog. Header holds the two column captions, and Values holds
 * property rows mixed with separator markers. CloseCommand is assigned after construction by the
 * dialog host, and it raises change notification only when a different instance is set.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
	public class BackupObjectPropertiesViewModel :  ViewModelBase
	{
		private ICommand _closeCommand;

		public BackupObjectPropertiesViewModel(KeyValuePair<string, string> header, ICollection<ViewModelBase> values)
		{
			Guard.CheckNotNull(values, "values");

			Header = header;
			Values = values;
		}

		public KeyValuePair<string, string> Header { get; private set; }
		public ICollection<ViewModelBase> Values { get; private set; }

		public ICommand CloseCommand
		{
			get { return _closeCommand; }
			set
			{
				if (ReferenceEquals(value, _closeCommand)) return;
				_closeCommand = value;
				InvokePropertyChanged(() => CloseCommand);
			}
		}
	}
}
