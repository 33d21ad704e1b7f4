/*
 * Shared update task logic. Execute checks that the licence allows updates, then runs the update
 * inside the bases guard and the guarded service factory: it creates an update controller, wires
 * its events and calls Update. Progress events store the percentage that ReportProgress returns,
 * and TryAbort sets a flag that the controller reads when it asks whether to cancel. Subclasses
 * supply a name and a custom step action, and may react to UpdaterException.
 */
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Scheduling.Attributes;
using Enterprise.Common.Threading;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Scheduling;
using Enterprise.Scheduling.Remote;
using Updater.BusinessRules;

namespace Enterprise.Updater.Tasks
{
	public abstract class UpdaterBase : IProgressReporter, ITask
	{
		private readonly ILicensingProvider _licensingStatusProvider;

		private readonly IExtendedConfigurationContainer _configurationContainer;

		private readonly IGuard _basesGuard;

		private readonly IGuardedResource<IUpdaterService1Factory> _updaterServiceFactory;

		private readonly ILicensingStatusRefresher _licensingStatusRefresher;

		private readonly IResourceProvider _resourceProvider;

		protected UpdaterBase(IGuard basesGuard, IGuardedResource<IUpdaterService1Factory> updaterServiceFactory, IUpdateControllerFactory factory, IComponentLogger logger, ILicensingProvider licensingProvider, IExtendedConfigurationContainer configurationContainer, ILicensingStatusRefresher licensingStatusRefresher, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new { basesGuard, factory, logger, licensingProvider, configurationContainer, licensingStatusRefresher, resourceProvider, });
			
			_basesGuard = basesGuard;
			_updaterServiceFactory = updaterServiceFactory;
			Factory = factory;
			Logger = logger;
			_licensingStatusProvider = licensingProvider;
			_configurationContainer = configurationContainer;
			_licensingStatusRefresher = licensingStatusRefresher;
			_resourceProvider = resourceProvider;
		}

		protected abstract string Name { get; }

		protected bool Aborted { get; set; }

		protected int Percentage { get; set; }

		protected IUpdateControllerFactory Factory { get; set; }

		protected IComponentLogger Logger { get; set; }

		public object ReportProgress()
		{
			return new ProgressInfo(Percentage);
		}

		public void Execute(TaskStartReason taskStartReason)
		{

			try
			{
				// Both values are reset so that an abort request or progress value from a previous
				// run does not carry into this one.
				Percentage = 0;
				Aborted = false;
				if (!_licensingStatusProvider.GetLicensingStatusInfo().IsUpdateAllowed)
				{
					// When the licence forbids updates, only the result code is recorded; no
					// controller is created and the licence refresh below is skipped.
					_configurationContainer.SetResultCode(ResultCode.LicenseExpired);
					return;
				}

				global::Updater.BusinessRules.Interfaces.ResultCode updateResult = global::Updater.BusinessRules.Interfaces.ResultCode.NoError;

				// The update runs nested inside the bases guard and then inside the guarded
				// service factory, and the controller is disposed within both calls.
				GuardedResourceUtility.InvokeWith(_basesGuard, () =>
					{
						GuardedResourceUtility.InvokeWith(_updaterServiceFactory
						, serviceFactory
							=>	{
									using (IUpdateController controller = Factory.CreateInstance(serviceFactory, CreateCustomAction()))
									{
										// Handlers are attached before Update so that every phase
										// status and progress report of this run is received.
										SetLoggingEventHandlers(controller);
										SetPollEventHandlers(controller);
										updateResult = controller.Update();
									}
								});
					});

				// The licence refresh is skipped when the application is not activated. Otherwise
				// the argument is true for any result other than NoError.
				if (updateResult != global::Updater.BusinessRules.Interfaces.ResultCode.ApplicationIsNotActivated)
				{
					_licensingStatusRefresher.RefreshLicensingStatus(!
					(updateResult == global::Updater.BusinessRules.Interfaces.ResultCode.NoError));

				}
			}
			catch (UpdaterException updaterException)
			{
				// Only UpdaterException is caught and logged with the task name. Any other
				// exception propagates to the caller after Percentage is reset.
				Logger.Write(EventSeverity.Error, string.Format(EnterpriseResourcesStringsResourceProviderHelper.GetString_Updater_UpdateFailed(_resourceProvider), Name, updaterException));
				HandleUpdaterException(updaterException); 
			}
			finally
			{
				// Progress returns to zero after every run, whether it succeeded, returned early
				// or threw.
				Percentage = 0;
			}
		}

		protected abstract CustomStepAction CreateCustomAction();

		protected virtual void HandleUpdaterException(UpdaterException exception)
		{
		}

		private void SetPollEventHandlers(IUpdateEvents controller)
		{
			// Progress and cancellation pass through the shared Percentage and Aborted properties,
			// which ReportProgress and TryAbort use from outside the run.
			controller.UpdateProgressReported += (x, y) => Percentage = y.PollResult.Percentage;
			controller.UpdateCancelling += (x, y) => y.Cancel = Aborted;
		}

		private void SetLoggingEventHandlers(IUpdateEvents controller)
		{
			controller.OverallStatusReported += (x, y) => Log("Update", y);
			controller.BackupStatusReported += (x, y) => Log("Backup", y);
			controller.RollbackStatusReported += (x, y) => Log("Rollback", y);
			controller.ReloadStepStatusReported += (x, y) => Log("Reload", y);
			controller.UpdateStatusReported += (x, y) => Log("Download", y);
		}

		private void Log(string phase, PhaseEventArgs status)
		{
			// Only a Failed status is logged as an error, for example "Backup Failed"; every other
			// status is logged as information.
			Logger.Write(
				status.Status != PhaseStatus.Failed
				? EventSeverity.Info
				: EventSeverity.Error
			, string.Format("{0} {1}", phase, status.Status));
		}

		public void TryAbort()
		{
			// The flag takes effect only when the controller next raises UpdateCancelling, and it
			// is cleared at the start of each Execute.
			Aborted = true;
		}
	}
}
