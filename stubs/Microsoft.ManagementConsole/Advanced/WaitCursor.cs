// Stand-in for the MMC 3.0 SDK: a wait shown by a property sheet until the snap-in calls Exit,
// possibly from another thread.
using System;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole.Advanced
{
    public sealed class WaitCursor
    {
        private readonly ManualResetEvent _exited = new ManualResetEvent(false);

        public DialogResult DialogResult { get; set; }

        public TimeSpan Timeout { get; set; }

        public void Exit()
        {
            _exited.Set();
        }

        internal bool WaitForExit(int millisecondsTimeout)
        {
            return _exited.WaitOne(millisecondsTimeout);
        }
    }
}
