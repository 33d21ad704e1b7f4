/*
 * Command that runs a supplied delegate. It also offers an optional predicate that gates whether
 * it can run.
 */
using System;
using System.Diagnostics;
using Enterprise.Common;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils {
	public class RelayCommand : RelayCommandBase {
		private readonly Action<object> _execute;
		private readonly Predicate<object> _canExecute;

		private static RelayCommand _emptyCommand;

		public RelayCommand(string displayName,Action<object> execute) : this(displayName,execute,null) {
		}

		public RelayCommand(string displayName,Action<object> execute,Predicate<object> canExecute) :base(displayName) {
			execute.CheckNotNull("execute");
			_execute = execute;
			// A missing predicate means the command can always run.
			_canExecute = canExecute ?? (_ => true);
		}

		public static RelayCommand EmptyCommand {
			get {
				// Created on first use and then shared. Executing it does nothing.
				return _emptyCommand ?? (_emptyCommand = new RelayCommand(string.Empty, o => {}));
			}
		}

		/// <summary>
		/// The debugger steps over this method, since WPF calls it often.
		/// </summary>
		[DebuggerStepThrough]
		public override bool CanExecute(object parameter) {
			return _canExecute(parameter);
		}

		public override void Execute(object parameter) {
			_execute(parameter);
		}
	}
}
