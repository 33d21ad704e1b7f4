/*
 * Runs one guarded update as a scheduled task and reports its progress. Execute checks the
 * license, runs the update controller inside the bases guard with the subclass's custom action,
 * and then refreshes licensing unless the controller returned CoolOff. Progress comes from the
 * controller's event, which stores the percentage that ReportProgress later returns, and Execute
 * resets it to zero at both start and end. Only UpdaterException is caught, logged and passed to
 * the subclass hook; any other exception propagates to the caller.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Logging;
using Enterprise.Common.Scheduling;
using Enterprise.Common.Threading;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Scheduling;
using Enterprise.Scheduling.Remote;
using Updater.BusinessRules;
using Updater.BusinessRules.Interfaces;
using Updater.BusinessRules.UpdaterTransactions;
using Updater.Service;
using ResultCode=Enterprise.Configuration.Subsets.Updates.ResultCode;
using ResourceManager = Enterprise.Common.Localizing.EnterpriseResourcesStringsResourceProviderHelper;

namespace Enterprise.Updater.Tasks.UpdaterTransactions
{
	public abstract class TransactionalUpdaterBase : IProgressReporter, ITask
	{
		protected TransactionalUpdaterBase(TransactionalUpdaterParametersBase parameters)
		{
			AdvancedGuard.CheckValuesNotNull(parameters);

			Parameters = parameters;

			parameters.UpdateController.UpdateProgressReported +=
				pollResult => { Percentage = pollResult.Percentage; };
		}

		#region IProgressReporter Members

		public object ReportProgress()
		{
			return new ProgressInfo(Percentage);
		}

		#endregion

		#region ITask Members

		public void Execute(TaskStartReason taskStartReason)
		{
			try
			{
				Percentage = 0;

				// When updates are not allowed, only the LicenseExpired result code is stored and
				// the controller is not called. The finally block still resets the percentage.
				if (!Parameters.LicensingStatusProvider.GetLicensingStatusInfo().IsUpdateAllowed)
				{
					Parameters.ConfigurationContainer.SetResultCode(ResultCode.LicenseExpired);
					return;
				}

				var result = Parameters.BasesGuard.InvokeWith(() => Parameters.UpdateController.Update(CreateCustomAction()));

				if (result != global::Updater.BusinessRules.Interfaces.ResultCode.CoolOff)
				{
					Parameters.Logger.Write(EventSeverity.Information, "TransactionalUpdaterBase: Something was updated. Refreshing licensing status.");

					// The argument is true for any result other than NoError, for example
					// FilesDownloaded.
					Parameters.LicensingStatusRefresher.RefreshLicensingStatus(result != global::Updater.BusinessRules.Interfaces.ResultCode.NoError);
				}
			}
			catch (UpdaterException ex)
			{
				Parameters.Logger.Write(
					EventSeverity.Error,
					string.Format(ResourceManager.GetString_Updater_UpdateFailed(Parameters.ResourceProvider),
					              Name,
					              ex));

				HandleUpdaterException(ex);
			}
			finally
			{
				Percentage = 0;
			}
		}

		public void TryAbort()
		{
			Parameters.UpdateController.CancelUpdate();
		}

		#endregion

		protected abstract string Name { get; }

		protected TransactionalUpdaterParametersBase Parameters { get; private set; }

		/// <summary>
		/// Not synchronized. It is written by Execute and by the progress handler, and read by
		/// ReportProgress.
		/// </summary>
		protected int Percentage { get; set; }

		protected abstract Action<UpdateControllerResultCode> CreateCustomAction();

		protected virtual void HandleUpdaterException(UpdaterException exception)
		{
		}
	}
}
