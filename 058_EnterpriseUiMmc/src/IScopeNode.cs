/*
 * Selects a scope node; ProductScopeNode forwards this to GlobalScopeNodeSelectionManager.
 */
namespace Enterprise.Ui.Mmc
{
	public interface IScopeNode
	{
		void SelectByAllViews();
	}
}
