/*
 * Base for decorators that run each call of a wrapped service inside a transaction scope at a
 * fixed isolation level. Subclasses pass the service and the level to the constructor, then send
 * each method through ExecuteInTransactionScope. The void overload wraps the action in a function
 * that returns a dummy 0, so both overloads share the single DatabaseUtilities call.
 */
using System;
using System.Transactions;
using Enterprise.Common;
using Enterprise.Common.DatabaseAccess;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.TransactionScopeDecorators
{
    public abstract class TransactionScopeDecoratorBase<TWrappedService> where TWrappedService : class
    {
        readonly IsolationLevel _isolationLevel;

        protected TransactionScopeDecoratorBase(TWrappedService wrappedService, IsolationLevel isolationLevel)
        {
            AdvancedGuard.CheckValuesNotNull(new {wrappedService});

            WrappedService = wrappedService;
            _isolationLevel = isolationLevel;
        }

        protected TWrappedService WrappedService { get; private set; }

        protected void ExecuteInTransactionScope(Action actionToExecute)
        {
            ExecuteInTransactionScope<int>(() =>
                {
                    actionToExecute();
                    return 0;
                });
        }

        protected TResult ExecuteInTransactionScope<TResult>(Func<TResult> funcToExecute)
        {
            return DatabaseUtilities.ExecuteInTransactionScope(_isolationLevel, funcToExecute);
        }

    }
}
