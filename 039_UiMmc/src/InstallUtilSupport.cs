/*
 * RunInstaller lets InstallUtil register the snap-in through the MMC SnapInInstaller.
 */
using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace Ui.Mmc
{
    [RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller
    {
    }
}
