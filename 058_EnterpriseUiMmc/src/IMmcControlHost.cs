/*
 * Hosts a control in an MMC view, exposing lifecycle and refresh events, result pane actions,
 * selection data, a modified flag and node selection.
 */
using System;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc
{
	public interface IMmcControlHost
	{
		event System.Action Showing;
		event System.Action Hiding;
		event System.Action Saving;
		event System.Action Loading;
		event EventHandler Creating;
		event EventHandler Destroying;
		event System.Action Refreshing;
		ActionsPaneItemCollection ResultPaneActions { get; }
		IMmcSelectionData SelectionData { get; }
		bool IsModified { get; set; }
		void SelectNode(ScopeNode scopeNode);
	}
}
