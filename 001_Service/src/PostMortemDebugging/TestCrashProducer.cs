/*
 * Triggers a deliberate access-violation crash one minute after construction when the debugging
 * setting asks for it. The setting is cleared and saved first, so the crash happens only once.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Common.Threading;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Miscellaneous;

namespace Service.PostMortemDebugging
{
    public class TestCrashProducer
    {
        private readonly IConfigurationManager _configurationManager;
        private readonly IDelayedJobExecuter _jobExecuter;
        private readonly ICrashProducer _crashProducer;
        private readonly IDebuggingSettings _debuggingSettings;

        public TestCrashProducer(IConfigurationManager configurationManager, IDelayedJobExecuter jobExecuter, ICrashProducer crashProducer)
        {
            AdvancedGuard.CheckValuesNotNull(configurationManager, jobExecuter, crashProducer);

            _configurationManager = configurationManager;
            _jobExecuter = jobExecuter;
            _crashProducer = crashProducer;

            // Loaded once; SimulateException changes and saves this same instance.
            _debuggingSettings = configurationManager.Load<IDebuggingSettings>();

            if (_debuggingSettings.SimulateUnhandledExceptionSoonAfterServiceStart)
            {
                // The crash is scheduled on the job executer rather than run here.
                _jobExecuter.AddDelayedJob(TimeSpan.FromMinutes(1), SimulateException);
            }
        }

        private void SimulateException()
        {
            // Clearing and saving the flag before crashing means the next start after the crash
            // schedules no further simulated crash.
            _debuggingSettings.SimulateUnhandledExceptionSoonAfterServiceStart = false;
            _configurationManager.Save(_debuggingSettings);

            _crashProducer.ProduceAccessViolation();
        }
    }
}
