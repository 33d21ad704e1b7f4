// Stand-in for the MMC 3.0 SDK: data a selection shares with extensions (none on this host).
namespace Microsoft.ManagementConsole
{
    public sealed class WritableSharedData
    {
    }
}
