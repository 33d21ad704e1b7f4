/*
 * Sets up the antivirus scanner's out-of-process facades. One CommonOutprocServiceFacadeContainer,
 * named "Antivirus" and bound to Antivirus.OutprocScanner.exe, supplies pools for the scanner
 * service and manager contracts. Those pools, and an IScanner adapter built on the manager pool,
 * are registered as unnamed singletons in the lite container. Each registration returns a getter,
 * and no object is built until that getter is first called.
 */
#region using

using System;
using System.IO;
using System.ServiceProcess;
using BusinessRules.Antivirus;
using BusinessRules.Antivirus.AntivirusScannerService;
using Configuration.SecurityForExchange.Antivirus;
using Configuration.SecurityForExchange.Common;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.Common.ServiceInfrastructure;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Enterprise.LiteContainer;
using Enterprise.LiteContainer.EagerInitialization;
using Enterprise.Scanning.Antivirus;
using Enterprise.Statistics.ObjectVisitors;
using Enterprise.Updater.Tasks;
using Renvilia.Containers.Commons;
using LiteContainer.Spring;
using Scanning.Antivirus.Engine;
using Scanning.Antivirus.Engine.Interop.Facade;
using ServiceInfrastructure.BusinessRules.Outproc.ServiceHost.Shared;
using Updater.BusinessRules.Interfaces;
using Updater.BusinessRules.SecurityForExchange;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ExchangeIntegration.MailboxScanner.BusinessRules;
using Renvilia.Containers.Watchdog;

#endregion

namespace Renvilia.Containers.Antivirus
{
    #region Facades

    public class AntivirusScannerFacadeContainer : SpringAwareLiteContainerBase
    {
        /// <summary>
        /// The three registrations below all draw their pools from this one facade container.
        /// </summary>
        private readonly CommonOutprocServiceFacadeContainer _antivirusCommonOutprocServiceFacadeContainer;

        #region .Ctors

        public AntivirusScannerFacadeContainer(ILiteContainer container, IApplicationContextProvider applicationContextProvider, WatchdogContainer watchdogContainer)
            : base(container, applicationContextProvider)
        {
            // The component logger is taken from the watchdog container's antivirus feature
            // container.
            _antivirusCommonOutprocServiceFacadeContainer = new CommonOutprocServiceFacadeContainer(container, watchdogContainer, "Antivirus", watchdogContainer.antivirusCommonFeatureContainer().antivirusEngineComponentLogger(), "Antivirus.OutprocScanner.exe");

            // This overload registers under a fresh Guid name, so the pool is reached only through
            // this getter or by its type.
            AntivirusScannerServicePool = container.RegisterSingleton(() =>
                _antivirusCommonOutprocServiceFacadeContainer.GetServicePool<IAntivirusScannerService>());

            AntivirusScannerManagerPool = container.RegisterSingleton(() =>
                _antivirusCommonOutprocServiceFacadeContainer.GetServicePool<IAntivirusScannerManager>());

            // The manager pool getter is called only when the adapter is first built, so the
            // adapter shares the same pool singleton as every other user of that getter.
            AntivirusScannerAdapter = container.RegisterSingleton<IScanner>(() =>
                new AntivirusScannerAdapter(AntivirusScannerManagerPool()));
        }
        #endregion

        #region Services

        /// <summary>
        /// Every call returns the same pool once it is built. If the factory throws, the next call
        /// tries again.
        /// </summary>
        public Func<IObjectsPool<IAntivirusScannerService>> AntivirusScannerServicePool { get; private set; }
        public Func<IObjectsPool<IAntivirusScannerManager>> AntivirusScannerManagerPool { get; private set; }
        public Func<IScanner> AntivirusScannerAdapter { get; private set; }

        #endregion

    }

    #endregion
}
