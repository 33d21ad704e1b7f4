/*
 * Implements the operation body with a supplied delegate, so an operation can be described without
 * writing a subclass; the action the delegate returns is passed back unchanged.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
    public sealed class DelegatingAsyncOperationDescription : AsyncOperationDescription
    {
        private readonly Func<IOperationTracker, Action> _operationBody;

        public DelegatingAsyncOperationDescription(string caption, Func<IOperationTracker, Action> operationBody)
            : base(caption)
        {
            AdvancedGuard.CheckValuesNotNull(new { operationBody });
            _operationBody = operationBody;
        }

        public override Action ExecuteOperationBody(IOperationTracker operationTracker)
        {
            // The tracker is handed straight to the delegate.
            return _operationBody(operationTracker);
        }
    }
}
