// Stand-in for the MMC 3.0 SDK: the status of a callback that completes when it returns, or, after
// EnableManualCompletion, when the snap-in calls Complete.
namespace Microsoft.ManagementConsole
{
    public sealed class AsyncStatus : Status
    {
        private bool _manualCompletion;
        private bool _completed;

        public void EnableManualCompletion()
        {
            _manualCompletion = true;
        }

        public void Complete(string message, bool succeeded)
        {
            _completed = true;
        }
    }
}
