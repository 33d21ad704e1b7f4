/*
 * Declares Lock and Unlock methods on an IDisposable, so callers can also hold it in a using
 * block.
 */
using System;

namespace Enterprise.Ui.Mmc.Presentation.Helpers
{
	[CLSCompliant( true )]
	public interface IUiLocker : IDisposable
	{
		void Lock();
		void Unlock();
	}
}
