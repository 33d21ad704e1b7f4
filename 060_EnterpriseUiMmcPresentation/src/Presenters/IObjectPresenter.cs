/*
 * Declares a generic presenter that takes a model of type T to present.
 */
using System;

namespace Enterprise.Ui.Mmc.Presentation.Presenters
{
	[CLSCompliant ( true )]
	public interface IObjectPresenter < T >
	{
		void PresentObject ( T model );
	} //IObjectPresenter
} //ns
