/*
 * Runs one bases update inside an UpdaterTransactionManager transaction and returns a ResultCode
 * describing how it ended. Update opens the transaction, creates an updater service through the
 * guarded factory, then runs UpdateCore and commits, with RollbackBases as the failure handler and
 * SaveBasesStats writing the outcome to the configuration container. UpdateCore starts the
 * service, polls it each second while it reports Active, reporting each poll to
 * UpdateProgressReported subscribers, then runs the caller's continuation and a bases smoke test.
 * CancelUpdate only sets a flag that the polling loop acts on.
 */
using System;
using System.Threading;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Common.Utilities;
using Updater.BusinessRules.Interfaces;
using Updater.Service;

namespace Updater.BusinessRules.UpdaterTransactions
{
	// ReSharper disable SuggestBaseTypeForParameter

	/// <summary>
	/// Обновляет базы внутри транзакции.
	/// </summary>
	public class TransactionalUpdateController : ITransactionalUpdateController
	{
		#region Constructors

		public TransactionalUpdateController(
			TransactionalUpdateControllerParameters controllerParameters)
		{
			AdvancedGuard.CheckValuesNotNull(new { controllerParameters });
			_controllerParameters = controllerParameters;
		}

		#endregion

		#region Fields

		private readonly TransactionalUpdateControllerParameters _controllerParameters;
		/// <summary>
		/// Outcome shared by every step of one Update call: PerformUpdate sets it from the service
		/// result, a later failing step overwrites it with its own code, and SaveBasesStats and
		/// Update read it at the end.
		/// </summary>
		private ResultCode _resultCode;
		/// <summary>
		/// Starts from Actions.DoNothing rather than null; the event accessors combine and remove
		/// handlers on this delegate, and WaitForUpdate invokes it once per poll on the thread
		/// running Update.
		/// </summary>
		private Action<PollResult> _updateProgressReported = Actions.DoNothing;
		/// <summary>
		/// Set by CancelUpdate and read on each poll; WaitForUpdate clears it when polling begins,
		/// so a request made before that point is discarded.
		/// </summary>
		private bool _updateShouldBeCanceled;
		private PollResult _lastPollResult = new PollResult();

		#endregion

		#region Operations

		public event Action<PollResult> UpdateProgressReported
		{
			add { _updateProgressReported += value; }
			remove { _updateProgressReported -= value; }
		}

		public ResultCode Update(Action<UpdateControllerResultCode> updateContinuation)
		{
			// Both fields are reset per call so a previous run's outcome cannot leak into this
			// run's saved stats.
			_lastPollResult = new PollResult();
			_resultCode = ResultCode.NoError;
			// The transaction is opened before the service is created; only the delegate below
			// commits it, after UpdateCore returns without throwing, which includes the
			// nothing-downloaded case.
			_controllerParameters.UpdaterTransactionManager.BeginTransaction();
			GuardedResourceUtility.InvokeWith(
				_controllerParameters.GuardedServiceFactory, serviceFactory =>
			                                             	{
			                                             		IUpdaterService1 updaterService1 = CreateUpdater(serviceFactory);
																// RollbackBases is passed as the handler that
																// receives the exception from the update delegate,
																// and SaveBasesStats as the third delegate, which
																// reads whatever _resultCode the earlier steps left.
																ExceptionHandling.CriticalExceptionSafeHandle(() =>
																  {
																	  UpdateCore(
																		  updaterService1,
																		  updateContinuation);
																	  _controllerParameters.UpdaterTransactionManager.CommitTransaction();
																  },
																  RollbackBases,
																  () => SaveBasesStats(
																	  updaterService1.Bases)
																  );
			                                             	});

			return _resultCode;
		}

		public void CancelUpdate()
		{
			// Only raises a flag; the running polling loop forwards it to the service on its next
			// pass.
			_updateShouldBeCanceled = true;
		}

		#endregion

		#region Auxiliary methods

		private void RollbackBases(Exception updateException)
		{
			// If the rollback itself throws, a RollbackFailedException carries both the rollback
			// exception and the original update exception; _resultCode is not changed here.
			ExceptionHandling.CriticalExceptionSafeHandle(() =>
				{
					_controllerParameters.Logger.WriteError(updateException);
					_controllerParameters.Logger.WriteInformation("Starting bases rollback");
					_controllerParameters.UpdaterTransactionManager.RollbackUncompletedTransaction();
				},
				rollbackException =>
				{
					throw new RollbackFailedException("Rollback operation failed", rollbackException, updateException);
				});
		}

		private void UpdateCore(
			IUpdaterService1 updaterService1,
			Action<UpdateControllerResultCode> updateContinuation)
		{
			UpdateControllerResultCode updateControllerResultCode =
				PerformUpdate(updaterService1.Updater);
			if (updateControllerResultCode == UpdateControllerResultCode.SuccessfulAndNothingWasDownloaded)
				//Если ничего не скачано, нет смысла тестировать сборки.
				return;
			// A Canceled result still reaches this point, so the continuation receives Canceled
			// and the smoke test runs as well.
			ExecuteContinuation(updateContinuation, updateControllerResultCode);
			try
			{
				// A false result is turned into an exception so that both failure kinds share the
				// catch below.
				if (!_controllerParameters.BasesSmokeTester.PerformBasesSmokeTest())
					throw new UpdateFailedException("Bases smoke test failed");
			}
			catch (Exception)
			{
				// A smoke test that fails or throws is recorded before the rollback, so the saved
				// stats do not report the rolled-back update as a success.
				_resultCode = ResultCode.DownloadedBasesSmokeTestFailed;
				throw;
			}
		}

		private void SaveBasesStats(IBasesSet bases)
		{
			_controllerParameters.Logger.WriteInformation(
				"Updating bases information for update resultCode=" + _resultCode);
			// For RollbackFailed only the code is stored; otherwise the issue date from
			// GetIssueDate and 0 are stored with it.
			_controllerParameters.ConfigurationContainer.CurrentBaseStats = _resultCode
			                                                                == ResultCode.RollbackFailed
			                                                                	? new BasesStats(_resultCode)
			                                                                	: new BasesStats(
			                                                                	  	GetIssueDate(
			                                                                	  		bases),
			                                                                	  	0, _resultCode);
		}

		private UpdateControllerResultCode PerformUpdate(IUpdaterService updater)
		{
			updater.InitiateUpdate(
				_controllerParameters.ConfigurationContainer.ApplicationSettings,
				_controllerParameters.ConfigurationContainer.UpdateSettings);
			_lastPollResult = WaitForUpdate(updater);
			_resultCode = MapResultCode(_lastPollResult.UpdateResultRaw);
			_controllerParameters.Logger.Write(
				EventSeverity.Information, string.Format(
				                           	"TransactionalUpdateController: Update is complete. resultCode={0}, lastPollResult={1}",
				                           	_resultCode, _lastPollResult));
			// NothingToUpdate is checked before the result code, so it counts as success even if
			// the mapped code says otherwise.
			if (_lastPollResult.UpdateStatus == OperationStatus.NothingToUpdate)
				return UpdateControllerResultCode.SuccessfulAndNothingWasDownloaded;
			// Cancellation is checked before the status, so an Ok status with a Cancelled code
			// returns Canceled rather than SuccessfulAndSomethingWasDownloaded.
			if (_resultCode == ResultCode.Cancelled)
				return UpdateControllerResultCode.Canceled;
			// These four statuses abort with the localized text of the mapped result code; a
			// status not listed here or below ends in NotSupportedException.
			if (_lastPollResult.UpdateStatus == OperationStatus.NetworkError || _lastPollResult.UpdateStatus == OperationStatus.OtherError
			    || _lastPollResult.UpdateStatus == OperationStatus.RollbackPerformed
			    || _lastPollResult.UpdateStatus == OperationStatus.RollbackAfterFail)
				throw new UpdateFailedException(
					EnumValueLocalizer.GetLocalizedValue(
						_resultCode, _controllerParameters.ResourceProvider));
			if (_lastPollResult.UpdateStatus == OperationStatus.Ok)
				return UpdateControllerResultCode.SuccessfulAndSomethingWasDownloaded;
			throw new NotSupportedException();
		}

		private PollResult WaitForUpdate(IUpdaterService updater)
		{
			_updateShouldBeCanceled = false;
			PollResult pollResult;
			do
			{
				pollResult = updater.Poll();
				_updateProgressReported(pollResult);
				// The cancel request is sent again on every poll until the service leaves
				// Active.
				if (_updateShouldBeCanceled)
					updater.CancelUpdate();

				// The sleep follows every poll, so even an update already finished costs one poll
				// and one second.
				Thread.Sleep(1000);
			} while (pollResult.RetranslationStatus == OperationStatus.Active
			         || pollResult.UpdateStatus == OperationStatus.Active);
			return pollResult;
		}

		private void ExecuteContinuation(
			Action<UpdateControllerResultCode> continuation, UpdateControllerResultCode updateControllerResultCode)
		{
			try
			{
				continuation(updateControllerResultCode);
			}
			catch (Exception)
			{
				// A continuation that throws records CustomStepFailed and rethrows, leaving the
				// rollback to the handler set up in Update.
				_resultCode = ResultCode.CustomStepFailed;
				throw;
			}
		}

		private DateTime? GetIssueDate(IBasesSet bases)
		{
			try
			{
				// With no bases set, the issue date of the previously saved stats is kept; any
				// exception while reading the date yields null.
				return bases != null
				       	? bases.WorkingSet.GetUpdateDate(
				       	  	_controllerParameters.ConfigurationContainer.ApplicationSettings)
				       	: _controllerParameters.ConfigurationContainer.CurrentBaseStats.IssueDate;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Maps the result code of the updater service to the business result code.
		/// </summary>
		/// <param name="source">The source result code.</param>
		/// <returns><code>ResultCode</code> instance.</returns>
		private static ResultCode MapResultCode(Interop.ResultCode source)
		{
			return EnumMapper.Map<Interop.ResultCode, ResultCode>(source);
		}

		private IUpdaterService1 CreateUpdater(IUpdaterService1Factory serviceFactory)
		{
			try
			{
				UpdaterServiceSettings updaterServiceSettings =
					CreateUpdaterServiceSettings(_controllerParameters.ConfigurationContainer);
				return serviceFactory.CreateUpdater(updaterServiceSettings);
			}
			catch (Exception ex)
			{
				// The code is set before wrapping, so a service creation failure is reported apart
				// from update failures.
				_resultCode = ResultCode.UpdaterServiceInstantinationFailed;
				throw new UpdateFailedException("Can't create Updater.Service instance", ex);
			}
		}

		/// <summary>
		/// Создает настройки для инициализации экземпляра Updater.Service.
		/// 
		/// </summary>
		private static UpdaterServiceSettings CreateUpdaterServiceSettings(
			IConfigurationContainer configurationContainer)
		{
			return configurationContainer.UpdaterServiceSettings;
		}

		#endregion
	}

	// ReSharper restore SuggestBaseTypeForParameter
}
