/*
 * Declares Close plus a cancellable Closing event and a Closed event.
 */
using System;
using System.ComponentModel;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	[CLSCompliant(true)]
	public interface ICloseable
	{
		void Close();
		event Action < CancelEventArgs > Closing;
		event Action Closed;
	} //ICloseable
}
