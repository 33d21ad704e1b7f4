// Stand-in for the MMC 3.0 SDK: the status object the console hands to a callback.
namespace Microsoft.ManagementConsole
{
    public abstract class Status
    {
        internal Status()
        {
        }
    }
}
