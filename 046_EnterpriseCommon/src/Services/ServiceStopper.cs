/*
 * Stops a Windows service, then sleeps the calling thread for int.MaxValue milliseconds, about
 * 24.8 days, so in practice Stop does not return.
 */
using System.ServiceProcess;
using System.Threading;

namespace Enterprise.Common.Services
{
    public sealed class ServiceStopper : IStoppable
    {
        private readonly ServiceBase _service;

        public ServiceStopper(ServiceBase service)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { service });

            _service = service;
        }

        public void Stop()
        {
            _service.Stop();
            WaitDeath();
        }

        private static void WaitDeath()
        {
            Thread.Sleep(int.MaxValue);
        }
    }
}
