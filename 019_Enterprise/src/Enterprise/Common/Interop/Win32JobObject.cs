using System.Collections.Generic;
using System.Diagnostics;
using Enterprise.Common.Interop.Interfaces;

namespace Enterprise.Common.Interop
{
    /// <summary>
    /// The half of <see cref="Win32JobObject"/> whose native body is absent from the decompiled
    /// folder. The job keeps the processes added to it; when the job is closed (CloseJob, on Dispose)
    /// and KillJobProcessesWhenJobClosed was called, the processes still running are killed. A
    /// process handed to a job already closed is not kept: the call fails, as the native one does
    /// on a closed handle, and the process is ended as the closing would have ended it.
    /// </summary>
    public partial class Win32JobObject
    {
        private readonly List<Process> _processes = new List<Process>();
        private bool _killProcessesWhenClosed;
        private bool _closed;

        public Win32JobObject()
        {
        }

        public void KillJobProcessesWhenJobClosed()
        {
            _killProcessesWhenClosed = true;
        }

        public void AddProcess(Process process)
        {
            InteropGuard.CheckNotNull(process, nameof(process));

            lock (_processes)
            {
                if (_closed)
                {
                    if (_killProcessesWhenClosed && !process.HasExited)
                    {
                        process.Kill();
                    }
                    throw new System.ObjectDisposedException(nameof(Win32JobObject));
                }
                _processes.Add(process);
            }
        }

        private void CloseJob()
        {
            lock (_processes)
            {
                if (_killProcessesWhenClosed)
                {
                    foreach (var process in _processes)
                    {
                        if (!process.HasExited)
                        {
                            process.Kill();
                        }
                    }
                }
                _processes.Clear();
                _closed = true;
            }
        }
    }
}
