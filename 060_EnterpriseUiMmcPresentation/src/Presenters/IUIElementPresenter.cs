/*
 * Declares presenting a UIElement and returning a UIElement as the result.
 */
using System.Windows;

namespace Enterprise.Ui.Mmc.Presentation.Presenters
{
	public interface IUIElementPresenter
	{
		UIElement PresentUIElement ( UIElement uiElement );
	} //IUIElementPresenter
}
