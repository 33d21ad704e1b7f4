/*
 * Maps a help topic id to a full path; ProductScopeNode.HelpTopicId uses it.
 */
namespace Enterprise.Ui.Mmc.HelpPresenting
{
	public interface IHelpTopicResolver
	{
		string GetHelpTopicFullPath(string helpTopicId);
	}
}
