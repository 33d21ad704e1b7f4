/*
 * Dashboard database kinds, plus the calls that switch the result pane to the license, update or
 * report panes.
 */
namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
    public enum DashboardDatabaseType
    {
        Antivirus,
        Antispam
    }

    public interface IResultPaneNavigationManager
    {
        void NavigateToLicensePane();

        void NavigateToAntivirusUpdatesPane();

        void NavigateToAntispamUpdatesPane();

        void NavigateToReportsPane();
    }
}
