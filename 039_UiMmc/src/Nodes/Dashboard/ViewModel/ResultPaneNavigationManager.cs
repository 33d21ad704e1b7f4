/*
 * Switches the console's result pane to another section by asking the control host to select one
 * of four scope nodes supplied at construction: license, antivirus updates, antispam updates or
 * reports. Each navigation method maps to exactly one node and keeps no state of its own.
 */
using Enterprise.Common;
using Enterprise.Ui.Mmc;
using Microsoft.ManagementConsole;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
	public class ResultPaneNavigationManager : IResultPaneNavigationManager
	{
		readonly IMmcControlHost _mmcControlHost;
		private readonly ScopeNode _licenseNode;
		private readonly ScopeNode _antivirusUpdatesNode;
		private readonly ScopeNode _antispamUpdatesNode;
		private readonly ScopeNode _reportsNode;

		public ResultPaneNavigationManager(IMmcControlHost mmcControlHost, ScopeNode licenseNode,
		                                   ScopeNode antivirusUpdatesNode, ScopeNode antispamUpdatesNode,
		                                   ScopeNode reportsNode)
		{
			// The host and all four nodes are checked up front, so the navigation methods need no
			// null checks.
			AdvancedGuard.CheckValuesNotNull(mmcControlHost, licenseNode, antivirusUpdatesNode, antispamUpdatesNode,
				reportsNode);

			_mmcControlHost = mmcControlHost;
			_licenseNode = licenseNode;
			_antivirusUpdatesNode = antivirusUpdatesNode;
			_antispamUpdatesNode = antispamUpdatesNode;
			_reportsNode = reportsNode;
		}

		public void NavigateToLicensePane()
		{
			_mmcControlHost.SelectNode(_licenseNode);
		}

		public void NavigateToAntivirusUpdatesPane()
		{
			_mmcControlHost.SelectNode(_antivirusUpdatesNode);
		}

		public void NavigateToAntispamUpdatesPane()
		{
			_mmcControlHost.SelectNode(_antispamUpdatesNode);
		}

		public void NavigateToReportsPane()
		{
			_mmcControlHost.SelectNode(_reportsNode);
		}
	}
}
