using System;
using Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Licensing;
using Enterprise.Common.Services;
using Enterprise.Licensing;
using Xunit;
using ServiceProviderFactory = Service.ServiceProviderFactory;

namespace Security.Tests
{
    /// <summary>
    /// The service's start as Service.OnStart does it: the container "Watchdog3.xml, welbebex" built
    /// by ServiceProviderFactory under the startup context, then licensing through its facade.
    /// </summary>
    public class ServiceStartTests : IClassFixture<ServiceStartTests.StartedServiceContainer>
    {
        private readonly StartedServiceContainer _service;

        public ServiceStartTests(StartedServiceContainer service)
        {
            _service = service;
        }

        [Fact]
        public void ServiceContainerIsBuiltAndGivesTheComProvider()
        {
            Assert.IsAssignableFrom<IComProvider>(_service.Factory.ServiceContainer.GetObject("provider"));
            Assert.NotNull(_service.Factory.CreateProvider());
        }

        [Fact]
        public void LicensingRefusesAKeyAndReportsNoLicence()
        {
            var licensingFacade = _service.Factory.ServiceContainer.GetObject<ILicensingFacade>();
            licensingFacade.GetLicensingStatusRefresher().RefreshLicensingStatus(true);
            var licensingProvider = licensingFacade.GetLicensingProvider();

            var result = licensingProvider.ChangeActiveKey(new byte[] { 0x4B, 0x45, 0x59 });
            var status = licensingProvider.GetLicensingStatusInfo();

            Assert.Equal(LicenseOperationStatus.Declined, result.Status);
            Assert.False(status.IsFunctional);
            Assert.False(status.ActiveKey.IsExists);
            Assert.Equal(FunctionalityLevel.MissingLicense, status.FunctionalityLevel);
            Assert.Equal(InvalidityReason.MissingLicense, status.InvalidityReason);
        }

        /// <summary>
        /// ServiceProviderFactory allows one instance per process, so the tests share one start.
        /// </summary>
        public sealed class StartedServiceContainer : IDisposable
        {
            public StartedServiceContainer()
            {
                Factory = ServiceProviderFactory.CreateProviderFactoryInstance("Watchdog3.xml, welbebex", Service.ClrBugWalkaround.DoWalkaround,
                    ProductStartupEnvironment.CreateStartupEmergencyLoggerInstance("Kernel"),
                    ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext());
                // The service handed to the container is a plain ServiceBase, created by reflection as
                // the test project does not reference System.ServiceProcess.
                var startup = typeof(ServiceProviderFactory).GetMethod("Startup");
                startup.Invoke(Factory, new[] { Activator.CreateInstance(startup.GetParameters()[0].ParameterType) });
            }

            public ServiceProviderFactory Factory { get; private set; }

            public void Dispose()
            {
                Factory.Cleanup();
            }
        }
    }
}
