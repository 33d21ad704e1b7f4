// Stand-in for the MMC 3.0 SDK: the installer that registers a snap-in assembly with the console.
// This host has no console registry, so installing registers nothing beyond the base installer.
using System.Configuration.Install;

namespace Microsoft.ManagementConsole
{
    public class SnapInInstaller : Installer
    {
    }
}
