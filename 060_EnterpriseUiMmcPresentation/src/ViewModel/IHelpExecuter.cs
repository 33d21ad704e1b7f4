/*
 * Exposes an ICommand for keyboard handling, which ResultPaneParentViewModel hands out as
 * HelpExecuter.
 */
using System.Windows.Input;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	public interface IHelpExecuter
	{
		ICommand KeyboardHandleCommand { get;}
	} //IHelpExecuter
}
