/*
 * Extends ICommand with a parameterless RaiseCanExecuteChanged method that callers can invoke from
 * outside the command.
 */
using System;
using System.Windows.Input;

namespace Enterprise.Ui.Mmc.Presentation.Commands
{
	[CLSCompliant ( true )]
	public interface IRaisableCommand : ICommand
	{
		void RaiseCanExecuteChanged ();
	} //IRaisableCommand
} //ns
