namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
	using System;
	using System.Linq;
	using System.Windows.Input;

	/// <summary>
	/// One command over several: it can execute when it holds commands and each of them can, and
	/// executes them in order. With none it never executes, which makes it the stand-in command of
	/// an action slot the selection does not offer.
	/// </summary>
	public sealed class AggregateCommand : ICommand
	{
		private readonly ICommand[] _commands;

		public AggregateCommand(params ICommand[] commands)
		{
			_commands = commands;
		}

		public bool CanExecute(object parameter)
		{
			return _commands.Length > 0 && _commands.All(command => command.CanExecute(parameter));
		}

		public void Execute(object parameter)
		{
			foreach (var command in _commands)
			{
				command.Execute(parameter);
			}
		}

		public event EventHandler CanExecuteChanged
		{
			add
			{
				foreach (var command in _commands)
				{
					command.CanExecuteChanged += value;
				}
			}
			remove
			{
				foreach (var command in _commands)
				{
					command.CanExecuteChanged -= value;
				}
			}
		}
	}
}
