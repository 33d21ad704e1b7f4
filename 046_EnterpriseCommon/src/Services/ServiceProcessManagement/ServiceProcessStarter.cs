/*
 * Launches the configured executable as a hidden child with redirected standard output, hands it
 * to a job-object registrar, and blocks until the child prints its initialized marker. When the
 * child exits, the caller's callback runs and then an exit entry is logged. Start returns the
 * process only if it is still running after the handshake.
 */
using System;
using System.Diagnostics;
using Enterprise.Common.Interop.Interfaces.Win32JobObjects;
using Enterprise.Common.Logging;

namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public class ServiceProcessStarter : IServiceProcessStarter
    {
        private readonly string _executableFileName;
        private readonly IJobObjectProcessRegistrar _jobObjectProcessRegistrar;
        private readonly IComponentLogger<ProcessLifeCycleEvents> _logger;

        public ServiceProcessStarter(string executableFileName, IJobObjectProcessRegistrar jobObjectProcessRegistrar, IComponentLogger<ProcessLifeCycleEvents> logger)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { jobObjectProcessRegistrar, logger });

            _executableFileName = Guard.GetNotEmpty(executableFileName, "executableFileName");
            _jobObjectProcessRegistrar = jobObjectProcessRegistrar;
            _logger = logger;
        }

        public Process Start(Action onProcessExited)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { onProcessExited });

            // Redirecting output requires UseShellExecute false and is what the initialization
            // handshake reads; EnableRaisingEvents is needed for Exited to fire.
            var serviceProcess = new Process
            {
                StartInfo = new ProcessStartInfo(_executableFileName)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                },
                EnableRaisingEvents = true
            };
            
            // Attached before Start so even an early exit is reported; the event fires on a
            // thread-pool thread, not the caller's.
            serviceProcess.Exited += (_, __) =>
            {
                onProcessExited();
                _logger.Write(ProcessLifeCycleEvents.ProcessExited);
            };
            serviceProcess.Start();
            _logger.Write(ProcessLifeCycleEvents.ProcessStarted);

            _jobObjectProcessRegistrar.AddProcess(serviceProcess);
            var consoleProcessInitializtionManager = new ConsoleProcessInitializtionManager();
            consoleProcessInitializtionManager.WaitUntillProcessIsInitialized(serviceProcess);

            // The handshake also ends when output closes, so a child that died before printing the
            // marker makes Start throw here.
            Guard.CheckTrue(!serviceProcess.HasExited, "Process has unexpectedly exited");
            return serviceProcess;
        }
    }
}
