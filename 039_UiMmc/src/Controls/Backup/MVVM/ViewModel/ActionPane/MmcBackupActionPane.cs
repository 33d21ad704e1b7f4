/*
 * Exposes a single context slot built from the MMC host's selection data, a help topic passed
 * through Guard.GetNotEmpty, and an object provider that always yields nothing; the host is
 * checked before SelectionData is read.
 */
using System.Linq;

using Enterprise.Common;
using Enterprise.Common.Utils;
using Enterprise.Ui.Mmc;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
    internal class MmcBackupActionPane : IBackupActionPane
    {
        public MmcBackupActionPane(IMmcControlHost mmcControlHost, string helpTopic)
        {
            AdvancedGuard.CheckValuesNotNull(() => mmcControlHost);

            ContextSlot = new MmcSelectedObjectActionsSlot(mmcControlHost.SelectionData, () => Enumerable.Empty<object>())
            {
                HelpTopic = Guard.GetNotEmpty(helpTopic, "helpTopic")
            };
        }

        public IActionPaneSlot ContextSlot { get; private set; }
    }
}
