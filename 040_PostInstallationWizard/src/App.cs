/*
 * Starts the post-installation wizard and builds its main window view model from a Spring
 * application context. App registers the synchronization context, itself, the closer, the
 * installed features and the reactive-tests facade provider in a name-to-object dictionary. It
 * passes that dictionary, with the product startup context and the container definition, to a
 * ParametrizedContextFactory. It then resolves the root view model from the context it gets back.
 * The context is kept in a field so that both a normal exit and a forced close can dispose it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Common;
using Common.Helpers;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Services;
using Enterprise.Common.Threading;
using Enterprise.Installation.PostInstallationWizard;
using Enterprise.LiteContainer;
using Enterprise.Logging;
using Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel;
using Renvilia.Containers;
using Renvilia.ReactiveTests.Integration;
using PostInstallationWizard.Commands;
using Spring.Context;
using Spring.Objects.Factory;
using StringResources;
using System;
using System.Windows;
using ReactiveTests.Interfaces;

namespace PostInstallationWizard
{
    /// <summary>
    /// Стартовый класс для мастера конфигурации управления.
    /// </summary>
    public sealed class App : PostInstallationWizardApplicationBase<Features>
    {
        /// <summary>
        /// Container definition handed to the context factory together with the injected objects.
        /// </summary>
        private const string ContainerFileName = @"PostInstallationWizard.xml, Installation.PostInstallationWizard";
        private const string ApplicationObjectName = @"application";
        /// <summary>
        /// These names are the keys of the injected objects; they must match the object names the
        /// container definition refers to.
        /// </summary>
        private const string SynchronizationContextObjectName = @"synchronizationContext";
        private const string RootObjectName = @"rootWindowViewModel";
        private const string InstalledFeaturesName = @"installedFeatures";
        private const string PostInstallationWizardCloserObjectName = @"postInstallationWizardCloser";

        /// <summary>
        /// These static fields are built when the type is initialized, before any constructor runs,
        /// so Logger is ready to pass to the base constructor.
        /// </summary>
        private static readonly ILiteContainer LiteContainer = new LiteIocContainer();
        private static readonly ReactiveTestsDefaultContainer ReactiveTestsDefaultContainer = new ReactiveTestsDefaultContainer(LiteContainer);
        private static readonly IComponentLogger<PostInstallationWizardLifeCycleEvents> Logger =
            new ReactiveTestsComponentLogger<PostInstallationWizardLifeCycleEvents>(
                new ConsoleComponentLogger(),
                ReactiveTestsDefaultContainer.ReactiveTestsApplicationFacadeProvider().ReactiveTestsApplicationFacade, "Renvilia.Piw");

        ///<summary>
        /// Контекст Spring-а.
        ///</summary>
        private IApplicationContext _applicationContext;
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so filling this from a second
        /// CreateNavigationViewModel call on the same instance would fail.
        /// </summary>
        private readonly IDictionary<string, object> _injectedObjects = new Dictionary<string, object>();

        ///<summary>
        /// Стартовый класс для мастера конфигурации управления.
        ///</summary>
        public App() : base(new StringResourcesProviderFactory(), Logger)
        {
        }

        /// <summary>
        /// Создаёт вьюмодэль основного окна.
        /// </summary>
        protected override NavigationWindowViewModel CreateNavigationViewModel(ISynchronizationContext synchronizationContext)
        {
            ClrBugWalkaround.DoWalkaround<RemoteProviderEvent>();

            _injectedObjects.Add(SynchronizationContextObjectName, synchronizationContext);
            _injectedObjects.Add(ApplicationObjectName, this);
            _injectedObjects.Add(PostInstallationWizardCloserObjectName, Closer);
            _injectedObjects.Add(InstalledFeaturesName, Parameters.Features);
            _injectedObjects.Add("reactiveTestsApplicationFacadeProvider", ReactiveTestsDefaultContainer.ReactiveTestsApplicationFacadeProvider());

            // The new context combines the product startup context, the container definition and
            // the injected objects, so container objects can depend on the objects registered
            // above.
            var factory = new ParametrizedContextFactory();
            _applicationContext = factory.CreateApplicationContext(
                ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext(),
                ContainerFileName, 
                _injectedObjects);

            // The licensing status is refreshed through the context before the root view model is
            // resolved.
            _applicationContext.GetObject<ILicensingStatusRefresher>("licensingStatusProvider").RefreshLicensingStatus(false);
            
            // The cast throws InvalidCastException if the container's root object is not a
            // NavigationWindowViewModel.
            return (NavigationWindowViewModel)_applicationContext.GetObject(RootObjectName);
        }

        protected override void BeforeForceCloseApplication()
        {
            DisposeApplicationContext();
        }
        protected override void OnExit(ExitEventArgs e)
        {
            // The base exit handling runs first, and the Spring context is disposed after it.
            base.OnExit(e);
            DisposeApplicationContext();            
        }

        private void DisposeApplicationContext()
        {
            // The field stays null until CreateNavigationViewModel has built the context.
            _applicationContext.DisposeIfNotNull();
        }

        /// <summary>
        /// Метод Main(), для среды .Net.
        /// </summary>
        [STAThread, DebuggerNonUserCode]
        public static void Main()
        {
            var application = new App();
            application.Run();
        }
    }
}
