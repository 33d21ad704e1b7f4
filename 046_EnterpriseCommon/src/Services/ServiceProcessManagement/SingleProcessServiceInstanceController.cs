/*
 * Pools providers that all talk to one shared service process, starting or restarting that process
 * on demand. Each new pooled provider comes from CreateServiceProvider, which under the lock
 * starts the process if none exists or it has exited, then returns a WCF provider bound to it.
 * When the process exits, its exit callback queues ResetPool on the job executer, so later
 * requests get a fresh pool whose providers connect to a newly started process.
 */
using System;
using System.Diagnostics;
using Enterprise.Common.Logging;
using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.Common.Threading;

namespace Enterprise.Common.Services.ServiceProcessManagement
{
    public class SingleProcessServiceInstanceController : IProcessServiceInstanceController, IObjectsPool<IProvider>
    {
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Replaced only under _syncRoot; null until the first provider is created.
        /// </summary>
        private Process _serviceProcess;
        private readonly IServiceProcessStarter _serviceProcessStarter;
        private readonly IServiceProviderFromProcess _serviceProviderFromProcess;
        private readonly IJobExecuter _jobExecuter;
        /// <summary>
        /// Replaced by ResetPool; the pool builds each new object through CreateServiceProvider,
        /// with a capacity of int.MaxValue.
        /// </summary>
        private IObjectsPool<IProvider> _currentServiceProvidersPool;

        private readonly IComponentLogger<SingleProcessServiceInstanceControllerEvents> _componentLogger;

        public SingleProcessServiceInstanceController(
            IServiceProcessStarter serviceProcessStarter,
            IServiceProviderFromProcess serviceProviderFromProcess,
            IJobExecuter jobExecuter,
            IComponentLogger<SingleProcessServiceInstanceControllerEvents> componentLogger)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { serviceProcessStarter, serviceProviderFromProcess, jobExecuter, componentLogger });

            _serviceProcessStarter = serviceProcessStarter;
            _serviceProviderFromProcess = serviceProviderFromProcess;
            _jobExecuter = jobExecuter;
            _componentLogger = componentLogger;

            ResetPool();
        }

        public PooledObjectHolder<IProvider> GetObject(TimeSpan timeOut)
        {
            return _currentServiceProvidersPool.GetObject(timeOut);
        }

        private IProvider CreateServiceProvider()
        {
            EnsureServiceProcessIsAlive();
            // The provider addresses the process by its id, so it is tied to the process that was
            // alive at this moment.
            return _serviceProviderFromProcess.GetProviderFromProcess(_serviceProcess);
        }

        private void EnsureServiceProcessIsAlive()
        {
            lock (_syncRoot)
            {
                if (_serviceProcess == null || _serviceProcess.HasExited)
                {
                    // The exit callback only queues ResetPool on the job executer rather than
                    // running it inside the Exited handler.
                    _serviceProcess = _serviceProcessStarter.Start(() => _jobExecuter.Add(ResetPool));
                }
            }
        }

        /// <summary>
        /// Swaps in a fresh pool before disposing the old one, so callers never see a disposed
        /// pool; providers from the old process are dropped. The old pool is disposed outside the
        /// lock: it waits for its objects, and one still being created needs the lock.
        /// </summary>
        private void ResetPool()
        {
            IDisposable oldPool;
            lock (_syncRoot)
            {
                oldPool = _currentServiceProvidersPool as IDisposable;
                _currentServiceProvidersPool = new ObjectsPool<IProvider>(
                    int.MaxValue, CreateServiceProvider);
            }
            oldPool.DisposeIfNotNull();

            _componentLogger.Write(SingleProcessServiceInstanceControllerEvents.ServiceProvidersPoolWasReset);
        }
    }
}
