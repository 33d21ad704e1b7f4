/*
 * Start-up handshake between a parent and a console child process: the child writes a fixed marker
 * line to standard output when ready, and the parent reads the child's redirected output line by
 * line until one contains that marker.
 */
using System;
using System.Diagnostics;

namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public class ConsoleProcessInitializtionManager
    {
        private const string ProcessInitializedToken = "{F0DD6827-453E-44E5-9A71-8440D65C8463}";

        public void WaitUntillProcessIsInitialized(Process process)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { process });
            Guard.CheckTrue(process.StartInfo.RedirectStandardOutput, "Process standard output should be redirected");

            var standardOutput = process.StandardOutput;
            // The loop also ends when output closes without the marker, for example if the child
            // exited, so callers must check the process state afterwards.
            while (!standardOutput.EndOfStream)
            {
                if ((standardOutput.ReadLine() ?? string.Empty).Contains(ProcessInitializedToken))
                {
                    break;
                }
            }
        }

        public void NotifyThatProcessIsInitialized()
        {
            Console.WriteLine(ProcessInitializedToken);
        }
    }
}
