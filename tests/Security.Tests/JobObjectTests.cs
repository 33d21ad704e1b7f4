/*
 * Puts a started child process into a job object that is set to kill its processes when the job
 * closes, then disposes the job and expects the child to be gone.
 */
using System.Diagnostics;
using Enterprise.Common.Interop;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The watchdog's job object (019): child processes do not outlive it.
    /// </summary>
    public class JobObjectTests
    {
        [Fact]
        public void ProcessesOfTheJobAreKilledWhenTheJobCloses()
        {
            using (var process = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false }))
            {
                var jobObject = new Win32JobObject();
                jobObject.KillJobProcessesWhenJobClosed();
                jobObject.AddProcess(process);

                jobObject.Dispose();

                // The sleep would run for 30 seconds, so exiting within 5 seconds means closing
                // the job ended it.
                Assert.True(process.WaitForExit(5000));
            }
        }
    }
}
