/*
 * Lets a caller ask whether a builder accepts an instance of T and build a UIElement view for it.
 */
using System.Windows;

namespace Enterprise.Ui.Mmc.Presentation.Presenters
{
	public interface IObjectViewBuilder < T >
	{
		bool CanAccept ( T instance );
		UIElement BuildViewFor ( T instance );
	} //IObjectViewBuilder
}
