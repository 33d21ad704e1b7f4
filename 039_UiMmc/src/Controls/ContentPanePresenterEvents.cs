/*
 * Log event ids for pane presentation. Success is given MmcSnapInLifeCycle severity and failure is
 * given Error.
 */
using Enterprise.Common;
using Enterprise.Common.Logging;

namespace Ui.Mmc.Controls
{
    public enum ContentPanePresenterEvents
    {
        [EventSeverityAttribute(EventSeverity.MmcSnapInLifeCycle)]
        PanePresentingSucceeded,
        [EventSeverityAttribute(EventSeverity.Error)]
        PanePresentingFailed
    }
}
