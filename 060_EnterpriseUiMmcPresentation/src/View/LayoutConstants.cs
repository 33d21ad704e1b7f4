/*
 * Holds one shared layout constant, a result pane minimum width of 670.0 device-independent units.
 */
using System;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	[CLSCompliant(true)]
	public static class LayoutConstants
	{
		public const double ResultPaneNonScrollingMinimumWidth = 670.0;
	} //LayoutConstants
}
