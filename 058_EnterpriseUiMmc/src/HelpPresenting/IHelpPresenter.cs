/*
 * Contract for displaying a help topic given as a string.
 */
namespace Enterprise.Ui.Mmc.HelpPresenting
{
	public interface IHelpPresenter
	{
		void ShowHelpTopic(string helpTopic);
	}
}
