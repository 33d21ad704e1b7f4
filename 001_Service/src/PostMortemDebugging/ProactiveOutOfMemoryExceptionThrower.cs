using System;
using System.Diagnostics;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;

namespace Service.PostMortemDebugging
{
    /// <summary>
    /// Every 3 seconds compares the process's virtual memory with a limit and throws
    /// OutOfMemoryException on the periodic job's thread once the limit is passed.
    /// </summary>
    public sealed class ProactiveOutOfMemoryExceptionThrower : IDisposable
    {
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
        private readonly IComponentLogger _logger;
        private readonly ICancelableDelayedJob _checkMemoryJob;

        public ProactiveOutOfMemoryExceptionThrower(IDelayedJobExecuter jobExecuter, IComponentLogger logger)
        {
            AdvancedGuard.CheckValuesNotNull(jobExecuter, logger);

            _logger = logger;

            // The default limit is 1600 MB; the property can change it at any time, and the next
            // check uses the new value.
            MaximumAllowedVirtualMemorySizeInMegabytes = 1600;

            _checkMemoryJob = jobExecuter.StartPeriodicJob(TimeSpan.FromSeconds(3), CheckMemoryState);
        }

        public int MaximumAllowedVirtualMemorySizeInMegabytes { get; set; }

        private void CheckMemoryState()
        {
            using (Process currentProcess = Process.GetCurrentProcess())
            {
                // Integer division rounds down: 1,677,721,600 bytes is exactly 1600 MB and does
                // not trip the check, since only values above the limit do. Under Mono on Linux the
                // virtual size also counts the address space reserved for each thread's allocation
                // arena (64 MB a thread, some 2 GB for 30 threads of an idle process), so there the
                // private bytes are the figure that grows with the memory in use.
                long currentMemoryUsageInMegabytes = (IsMono ? currentProcess.PrivateMemorySize64 : currentProcess.VirtualMemorySize64) / (1024 * 1024);
                if (currentMemoryUsageInMegabytes <= MaximumAllowedVirtualMemorySizeInMegabytes)
                {
                    return;
                }

                string message =
                    GetType().Name + " detected that the amount of Virtual Memory (" + currentMemoryUsageInMegabytes + " MB) occupied by the process " +
                    currentProcess.ProcessName + " exceeded the limit of " + MaximumAllowedVirtualMemorySizeInMegabytes;

                // The message is logged before the throw, so the reason is recorded even if the
                // exception ends the process.
                _logger.WriteInformation(message);
                throw new OutOfMemoryException(message);
            }
        }

        public void Dispose()
        {
            _checkMemoryJob.Cancel();
        }
    }
}
