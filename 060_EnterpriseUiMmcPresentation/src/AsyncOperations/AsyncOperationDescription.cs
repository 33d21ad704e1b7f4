/*
 * Describes an operation for the performer. It holds a non-empty caption, a cancellation mode, a
 * total work amount, and a body that receives a progress tracker and returns an action to run once
 * the operation is done.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.AsyncOperations
{
    public abstract class AsyncOperationDescription
    {
        protected AsyncOperationDescription(string caption)
        {
            Caption = Guard.GetNotEmpty(caption, "caption");
        }

        public string Caption { get; private set; }
        
        public OperationCancellationMode CancellationMode { get; set; }
        
        public bool IsCancellable
        {
            get
            {
                // Both cancellable modes count here; any other mode makes the operation
                // non-cancellable.
                return CancellationMode == OperationCancellationMode.Cancellable
                    || CancellationMode == OperationCancellationMode.ImmediatelyCancellable;
            }
        }

        public int TotalWork { get; set; }
        
        public abstract Action ExecuteOperationBody(IOperationTracker operationTracker);
    }
}
