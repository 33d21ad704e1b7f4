/*
 * Turns a backup action into an ICommand that applies the action to a set of objects as a
 * cancellable, tracked asynchronous operation. Execute first asks the action for confirmation,
 * then hands a description to the action's operation performer. The worker delegate fetches the
 * objects, sets stage captions and progress, and runs the action on each object until the tracker
 * asks to stop. The completion delegate it returns calls ActionCompleted on the action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace Lanrodex.Ui.Mmc.Backup.Actions
{
    public class BackupActionLauncher : ICommand
    {
        readonly IUserActivatableBackupAction _action;
        readonly Func<IEnumerable<TypedQuarantineMetadata>> _objectsGetter;
        readonly IResourceProvider _resourceProvider;
        readonly IFormatProvider _regionalSettingsProvider;

        public BackupActionLauncher(IUserActivatableBackupAction action, Func<IEnumerable<TypedQuarantineMetadata>> objectsGetter, IResourceProvider resourceProvider, IFormatProvider regionalSettingsProvider)
        {
            AdvancedGuard.CheckValuesNotNull(action, objectsGetter, resourceProvider, regionalSettingsProvider);

            _action = action;
            _objectsGetter = objectsGetter;
            _resourceProvider = resourceProvider;
            _regionalSettingsProvider = regionalSettingsProvider;
        }

        /// <summary>
        /// This command is always enabled, because applicability is not tested here, and
        /// CanExecuteChanged is never raised.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // If the user declines, the command ends without starting an operation or calling
            // ActionCompleted.
            if (!_action.ConfirmStartingExecution())
            {
                return;
            }

            // The lambda supplies the ContractViolationException that GetNotNull uses when the
            // action has no performer.
            var operationPerf = _action.OperationPerformer.GetNotNull(() => new ContractViolationException("IUserActivatableBackupAction.OperationPerformer should be not null."));

            var description = new DelegatingAsyncOperationDescription(
                EnterpriseResourcesBrandResourceProviderHelper.GetString_Common_ProductName(_resourceProvider),
                delegate(IOperationTracker operationTracker)
                    {
                        // This runs as the operation's work. The delegate it returns is the
                        // completion step, so ActionCompleted waits until the performer invokes
                        // that step.
                        ExecuteActionForRequiredObjects(operationTracker);
                        return delegate
                                   {
                                       _action.ActionCompleted();
                                   };
                    })
                              {
                                  CancellationMode = OperationCancellationMode.Cancellable,
                              };

            operationPerf.Execute(description);
        }

        #region private bits

        void ExecuteActionForRequiredObjects(IOperationTracker operationTracker)
        {
            ReportPreparingForOperation(operationTracker);
            // The getter is called only here, inside the operation, so the objects reflect the
            // selection at run time. A null result and an empty one are both reported as nothing
            // to do.
            var objects = _objectsGetter();
            if (objects == null || !objects.Any())
            {
                ReportNothingToDo(operationTracker);
                return;
            }
            ReportDoingOperationOnObjects(operationTracker);

            // Progress counts processed objects, so after three objects WorkProcessed is 3.
            operationTracker.WorkProcessed = 0;
            int handledObjectCount = 0;
            foreach (var metadata in objects)
            {
                // Cancellation is checked only between objects, so an object that has started
                // always finishes before the loop stops.
                if (operationTracker.ShouldStop)
                {
                    break;
                }
                _action.Execute(metadata);
                operationTracker.WorkProcessed = handledObjectCount += 1;
            }
        }

        void ReportPreparingForOperation(IOperationTracker operationTracker)
        {
            // The localized template gets the action's Description as its argument and is
            // formatted with the regional settings provider.
            var statusText = string.Format(_regionalSettingsProvider, EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_BackupOperationsPreparing(_resourceProvider), _action.Description);
            operationTracker.CurrentStageCaption = statusText;
        }

        void ReportNothingToDo(IOperationTracker operationTracker)
        {
            var statusText = string.Format(_regionalSettingsProvider, EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_BackupOperationsNothingToDo(_resourceProvider), _action.Description);
            operationTracker.CurrentStageCaption = statusText;
        }

        void ReportDoingOperationOnObjects(IOperationTracker operationTracker)
        {
            operationTracker.CurrentStageCaption = _action.Description;
        }

        #endregion
    }
}
