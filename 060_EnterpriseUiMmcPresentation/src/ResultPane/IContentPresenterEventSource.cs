/*
 * Exposes ContentShowing and ContentHiding as parameterless Action events that subscribers can
 * attach to.
 */
using System;

namespace Enterprise.Ui.Mmc.Presentation.ResultPane
{
	[CLSCompliant(true)]
	public interface IContentPresenterEventSource
	{
		event Action ContentShowing;
		event Action ContentHiding;
	} //IContentPresenterEventSource
}
