/*
 * Base MMC snap-in that allows one working instance per process, runs subclass initialization
 * under an emergency logger, and forwards persistence events. If initialization fails, the error
 * is logged, shown through an error presenter built from emergency invariant-culture resources,
 * and rethrown after conversion by ExceptionConverter. A second instance skips initialization and
 * instead tells the user, from the initialization wizard hook, that one is already running.
 * Loading and saving only raise PersistenceEvents, and no custom data is written to the console
 * file. Shutdown runs the subclass Shutdown on a pool thread under a lock before completing MMC's
 * status.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Persistence.EventHandlers;
using Enterprise.Ui.Mmc.HelpPresenting;
using Enterprise.Ui.Mmc.Presentation.Controls;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Microsoft.ManagementConsole;
using AsyncStatus = Microsoft.ManagementConsole.AsyncStatus;
using Status = Microsoft.ManagementConsole.Status;

namespace Enterprise.Ui.Mmc.Presentation {
    public abstract class SnapInBase : SnapIn, IHelpPresenter {
        protected SnapInBase() : this(true) {
        }

        protected SnapInBase(bool launchDebuggerIfDebugRelease) {
        }

        protected abstract void SafeInitialize();
        protected abstract StartupEmergencyLogger CreateEmergencyLogger();
        protected abstract IResourceProviderFactory GetEmergencyResourceProviderFactory();
        protected abstract IResourceProvider GetResourceProvider();

        protected abstract ScopeNode GetRootNode();
        protected abstract PersistenceEvents GetPersistenceEvents();
        protected abstract UnhandledExceptionsHandler GetUnhandledExceptionsHandler();

        /// <summary>
        /// Shutdown runs while holding this lock, so subclass work that takes it cannot overlap
        /// shutdown.
        /// </summary>
        protected IGuard ConsoleShutdownLock { get { return _consoleShutdownLock; } }

        /// <summary>
        /// Only an instance that was not rejected clears the static flag. Shutting down a rejected
        /// second instance therefore does not free the slot held by the first.
        /// </summary>
        protected virtual void Shutdown() {
            if(!_initializationFailedDueToInstanceAlreadyPresent) {
                _instanceWorking = false;
            }
        }

        /// <summary>
        /// The flag is static, so it is shared by every SnapInBase subclass loaded in the process.
        /// </summary>
        protected override void OnInitialize() {
            if(_instanceWorking) {
                _initializationFailedDueToInstanceAlreadyPresent = true;
                return;
            }
            using(var startupEmergencyLogger = CreateEmergencyLogger()) {
                try {
                    SafeInitialize();

                    RootNode = GetRootNode();

                    var events = GetPersistenceEvents();
                    // The console's IsModified follows the subclass's modification reports, and
                    // the handler is attached before Initializing is raised.
                    events.ModifiedHandler = modified => IsModified = modified;
                    events.RaiseInitializing();
                }
                catch(Exception e) {
                    startupEmergencyLogger.Write(e);

                    var resourceProviderFactory = GetEmergencyResourceProviderFactory();
                    var resourceProvider = resourceProviderFactory.CreateResourceProvider(CultureInfo.InvariantCulture);
                    // Replaces the process-wide default resource provider with the emergency one
                    // before the error presenter uses it.
                    Enterprise.Common.Localizing.ResourceProvider.Default = resourceProvider;

                    var errorPresenter = new ErrorPresenter(GetDialogPresenter(), new StartupErrorFilter(resourceProvider), CurrentSynchronizationContext.Instance, resourceProvider);
                    errorPresenter.PresentError(e);

                    throw ExceptionConverter.ConvertToMmcSerializationSafeException(e);
                }
            }

            // Reached only when initialization succeeded. A failure throws above and leaves the
            // instance flag false, so a later instance may try again.
            base.OnInitialize();

            _instanceWorking = true;
        }

        protected override sealed bool OnShowInitializationWizard() {
            if(_initializationFailedDueToInstanceAlreadyPresent) {
                NotifyInstanceAlreadyRunning();
                return false;
            }

            return base.OnShowInitializationWizard();
        }

        protected override sealed void OnLoadCustomData(AsyncStatus status, byte[] persistenceData) {
            var events = GetPersistenceEvents();
            events.RaiseLoading();

            base.OnLoadCustomData(status, persistenceData);
        }

        protected override sealed byte[] OnSaveCustomData(SyncStatus status) {
            var events = GetPersistenceEvents();
            events.RaiseSaving();

            // Only the Saving event is raised; the console file receives an empty payload from the
            // snap-in.
            return Constants.EmptyCustomData;
        }

        protected override sealed void OnShutdown(AsyncStatus status) {
            // Manual completion makes MMC wait until the background job calls Complete, rather
            // than treating shutdown as done when this method returns.
            status.EnableManualCompletion();

            var unhandledExceptionsHandler = GetUnhandledExceptionsHandler();
            // Silent mode is switched on before the shutdown job is queued.
            unhandledExceptionsHandler.SwitchToSilentMode();

            using(var jobExecuter = new ThreadPooledJobExecuter()) {
                jobExecuter.Add(() => {
                    using(ConsoleShutdownLock.Aquire()) {
                        Shutdown();
                    }

                    // Completion is signalled after the lock is released and Shutdown has
                    // returned.
                    status.Complete(string.Empty, true);
                });
            }

            base.OnShutdown(status);
        }

        private DialogPresenter GetDialogPresenter() {
            return new DialogPresenter(Console);
        }

        private void NotifyInstanceAlreadyRunning() {
            var resourceProvider = GetResourceProvider();
            // The product name is used both as the notifier's caption and inside the formatted
            // message.
            var notifier = new UserNotifier(GetDialogPresenter(), resourceProvider.GetString_Common_ProductName());
            notifier.Notify(MessageBoxIcon.Information, string.Format(resourceProvider.GetString_MmcConsole_ErrorOpeningSecondInstance(), resourceProvider.GetString_Common_ProductName()));
        }

        private readonly IGuard _consoleShutdownLock = new SynchronizingGuard();
        private bool _initializationFailedDueToInstanceAlreadyPresent;
        private static bool _instanceWorking;

        /// <summary>
        /// Forwards to the SnapIn's own ShowHelpTopic.
        /// </summary>
        void IHelpPresenter.ShowHelpTopic(string idString) {
            ShowHelpTopic(idString);
        }
    }
}
