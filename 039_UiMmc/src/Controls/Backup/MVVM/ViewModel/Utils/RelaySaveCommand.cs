/*
 * Save command that snapshots the fetched data when it is constructed. It is enabled only while
 * the freshly fetched data is non-default and not equal to that snapshot. Executing it saves the
 * data, makes it the new snapshot and asks WPF to re-query commands. For example, after renaming a
 * filter from "a" to "b" the command is enabled, and once "b" is saved it is disabled again.
 */
using System;
using System.Windows.Input;
using Enterprise.Common;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils {
	internal class RelaySaveCommand<TSavableData> : RelayCommandBase
		where TSavableData : IEquatable<TSavableData> {
		private readonly Func<TSavableData> _dataFetcher;
		private readonly Action<TSavableData> _dataSaver;
		private TSavableData _unmodifiedData;

		public RelaySaveCommand(string displayName, Func<TSavableData> dataFetcher, Action<TSavableData> dataSaver)
			: base(displayName) {
			dataFetcher.CheckNotNull("dataFetcher");
			dataSaver.CheckNotNull("dataSaver");

			_dataFetcher = dataFetcher;
			_dataSaver = dataSaver;
			_unmodifiedData = dataFetcher();
		}

		#region RelayCommandBase Members

		public override bool CanExecute(object parameter) {
			var currentData = _dataFetcher();
			// Default data, such as null for reference types, never counts as modified.
			var modified = !Equals(currentData, default(TSavableData)) && !currentData.Equals(_unmodifiedData);

			return modified;
		}

		public override void Execute(object parameter) {
			var data = _dataFetcher();
			_dataSaver(data);
			_unmodifiedData = data;
			// The re-query disables this command now that the data matches the snapshot.
			CommandManager.InvalidateRequerySuggested();
		}

		#endregion
	}
}
