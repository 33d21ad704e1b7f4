/*
 * Base WPF application for the post-installation wizard. On startup it parses the single argument,
 * reloads resources for the requested culture, and then either runs the wizard or, in silent mode,
 * shuts down. Interactive mode shows a placeholder window, lets the derived class build the real
 * navigation view model on a thread-pool thread, and hands that model to the UI thread. Any
 * failure is logged, shown in a message box and ends the process, after a cleanup hook for derived
 * classes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Installation.PostInstallationWizard.View;
using Enterprise.Installation.PostInstallationWizard.ViewModel;
using Enterprise.Logging;
using Enterprise.Ui.Mmc.Presentation.Navigation.View;
using Enterprise.Ui.Mmc.Presentation.Navigation.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Guard = Enterprise.Common.Guard;

namespace Enterprise.Installation.PostInstallationWizard
{
    public abstract class PostInstallationWizardApplicationBase<TFeatures> : Application
        where TFeatures : struct
    {
        /// <summary>
        /// Set only in interactive mode, so Closer is null in silent mode.
        /// </summary>
        private IPostInstallationWizardCloser _postInstallationWizardCloser;
        private readonly IResourceProviderFactory _resourceProviderFactory;
        /// <summary>
        /// Captured in OnStartup on the UI thread and handed to CreateNavigationViewModel.
        /// </summary>
        private ISynchronizationContext _synchronizationContext;
        private readonly IComponentLogger<PostInstallationWizardLifeCycleEvents> _logger;

        protected PostInstallationWizardApplicationBase(IResourceProviderFactory resourceProviderFactory)
            : this(
            resourceProviderFactory,
            new ConsoleComponentLogger<PostInstallationWizardLifeCycleEvents>())
        {
        }

        protected PostInstallationWizardApplicationBase(
            IResourceProviderFactory resourceProviderFactory,
            IComponentLogger<PostInstallationWizardLifeCycleEvents> logger)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProviderFactory, logger);

            _resourceProviderFactory = resourceProviderFactory;
            _logger = logger;
            // Invariant-culture resources serve the messages shown before the argument is parsed,
            // such as the wrong-argument-count message.
            ResourceProvider = _resourceProviderFactory.CreateResourceProvider(CultureInfo.InvariantCulture);
        }

        protected override void OnStartup(StartupEventArgs eventArgs)
        {
            base.OnStartup(eventArgs);
            _synchronizationContext = CurrentSynchronizationContext.Instance;
            // Must run before the provider is rebuilt, because the culture comes from the
            // argument; bad input ends the process inside ParseParameters.
            Parameters = ParseParameters(eventArgs.Args);
            ResourceProvider = ResourceProviderFactory.CreateResourceProvider(Parameters.CultureInfo);

            switch (Parameters.InstallationType)
            {
                case InstallationType.Interactive:
                    RunInteractiveMode();
                    break;
                case InstallationType.Silent:
                    RunSilentMode();
                    break;
                default:
                    throw new NotSupportedException($"Installation type={Parameters.InstallationType} not supported");
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            _logger.Write(PostInstallationWizardLifeCycleEvents.Closed);
        }

        /// <summary>
        /// Called on a thread-pool thread; a null result is treated as a contract violation and
        /// ends the wizard.
        /// </summary>
        protected abstract NavigationWindowViewModel CreateNavigationViewModel(ISynchronizationContext synchronizationContext);

        protected void RunActionAndCatchAllExceptions(Action action)
        {
            RunActionAndCatchAllExceptions(action, RunActionSynchronizedWithMainApplicationThread);
        }

        /// <summary>
        /// The action runs on the caller's thread; only the cleanup hook, the error dialog and the
        /// exit go through executeInUiThread.
        /// </summary>
        protected void RunActionAndCatchAllExceptions(Action action, Action<Action> executeInUiThread)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                _logger.WriteError(exception);
                executeInUiThread(() =>
                {
                    BeforeForceCloseApplication();
                    MessageBoxHelper.ShowMessageBoxAndExitFromWizard(
                        exception.ToString(),
                        ResourceProvider.GetString_Common_ProductName());
                });
            }
        }

        /// <summary>
        /// Runs through the UI-thread delegate just before the error message box and the process
        /// exit.
        /// </summary>
        protected abstract void BeforeForceCloseApplication();

        protected IResourceProvider ResourceProvider { get; set; }

        protected ICloseable Closer => _postInstallationWizardCloser;

        protected IResourceProviderFactory ResourceProviderFactory => _resourceProviderFactory;

        protected PostInstallationWizardParameters<TFeatures> Parameters { get; private set; }

        private void RunInteractiveMode()
        {
            MainWindow = new NavigationWindow
                             {
                                 DataContext = new StartNavigationViewModel(ResourceProvider),
                                 Title = ResourceProvider.GetString_PostInstallationWizard_MainWindowTitle()
                             };
            // Must be built after MainWindow is set, because it hooks that window's Closing event;
            // until CloseIfClosingEventRaised runs, close attempts are only recorded and
            // cancelled.
            _postInstallationWizardCloser = new PostInstallationWizardCloser(this);

            Action initializeAction = () => RunActionAndCatchAllExceptions(
                () =>
                    {
                        NavigationWindowViewModel dataContext = Guard.GetNotNull(
                            CreateNavigationViewModel(_synchronizationContext),
                            () => new ContractViolationException("CreateNavigationViewModel() return null"));

                        // The nested RunActionAndCatchAllExceptions catches exceptions thrown in
                        // the posted UI work, which the outer catch on the pool thread never sees.
                        RunActionSynchronizedWithMainApplicationThread(
                            () => RunActionAndCatchAllExceptions(
                                () =>
                                    {
                                        MainWindow.DataContext = dataContext;
                                        dataContext.MoveToFirstPage();
                                        // Carries out a close the user asked for during loading,
                                        // now that the real pages are in place.
                                        _postInstallationWizardCloser.CloseIfClosingEventRaised();
                                    }));

                        _logger.Write(PostInstallationWizardLifeCycleEvents.Initialized);
                    });

            // ShowDialog blocks here and runs the message loop, which processes the posted UI work
            // while initialization continues on the pool thread.
            ThreadPool.QueueUserWorkItem(unused => initializeAction());
            MainWindow.ShowDialog();
        }

        private void RunSilentMode()
        {
            Shutdown();
        }

        private void RunActionSynchronizedWithMainApplicationThread(Action action)
        {
            Dispatcher.BeginInvoke(action);
        }

        private PostInstallationWizardParameters<TFeatures> ParseParameters(ICollection<string> arguments)
        {
            // Any count other than one means the wizard was not started by the installer; the
            // helper then exits the process.
            if (arguments.Count != 1)
            {
                MessageBoxHelper.ShowMessageBoxAndExitFromWizard(
                    ResourceProvider.GetString_PostInstallationWizard_NeedRunningFromInstaller(),
                    ResourceProvider.GetString_Common_ProductName());
            }

            try
            {
                return ParametersParser.ParseParameters<TFeatures>(arguments);
            }
            catch (Exception exception)
            {
                _logger.WriteError(exception);
                MessageBoxHelper.ShowMessageBoxAndExitFromWizard(
                    exception.Message,
                    ResourceProvider.GetString_Common_ProductName());
                // The helper ends the process, so this rethrow only lets the method compile
                // without a return value.
                throw;
            }
        }
    }
}
