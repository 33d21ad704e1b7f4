/*
 * Declares a single method that receives a validation error message as a string.
 */
using System;
using Enterprise.Ui.Mmc.Presentation.View;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	[CLSCompliant(true)]
	public interface IInvalidInputNotifier
	{
		void NotifyInvalidInput( string validationError);
	} //IInvalidInputNotifier
}
