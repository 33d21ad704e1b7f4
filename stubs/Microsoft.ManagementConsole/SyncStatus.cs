// Stand-in for the MMC 3.0 SDK: the status of a callback that completes when it returns.
namespace Microsoft.ManagementConsole
{
    public sealed class SyncStatus : Status
    {
    }
}
