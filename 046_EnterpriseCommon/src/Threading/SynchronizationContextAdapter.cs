/*
 * Adapts a System.Threading.SynchronizationContext to ISynchronizationContext. Both Send and Post
 * wrap the action so that any exception is written to the logger and rethrown inside the context.
 * Send blocks until the context has run the action. It captures that exception and rethrows it on
 * the caller's thread, wrapped in an ApplicationException. Post gives the caller no such report.
 */
using System;
using System.Threading;
using Enterprise.Common.Logging;

namespace Enterprise.Common.Threading
{
	public class SynchronizationContextAdapter : ISynchronizationContext
	{
		private readonly SynchronizationContext _adaptedSynchronizationContext;
		private readonly IComponentLogger _logger;

		public SynchronizationContextAdapter(SynchronizationContext adaptedSynchronizationContext) :
			this(adaptedSynchronizationContext, new EmptyComponentLogger())
		{
		}

		public SynchronizationContextAdapter(SynchronizationContext adaptedSynchronizationContext, IComponentLogger logger)
		{
			AdvancedGuard.CheckValuesNotNull(new { adaptedSynchronizationContext, logger });
			_adaptedSynchronizationContext = adaptedSynchronizationContext;
			_logger = logger;
		}

		#region Implementation of IDisposable

		/// <summary>
		/// Releases nothing; the adapted context is neither disposed nor changed.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion

		#region Implementation of ISynchronizationContext

		public void Send(Action action)
		{
			AdvancedGuard.CheckValuesNotNull(new { action });
			Action wrappedAction = WrapExecutingAction(action);
			// Stays DoNothing on success. The exception handler below replaces it with a throwing
			// delegate, which runs only after Send returns, so the error surfaces to the caller
			// rather than inside the context.
			Action rethrowExceptionIfAny = Actions.DoNothing;
			_adaptedSynchronizationContext.Send(delegate
			                                    	{
			                                    		ExceptionHandling.CriticalExceptionSafeHandle(wrappedAction,
			                                    		                                              exception =>
			                                    		                                              	{
			                                    		                                              		rethrowExceptionIfAny =
			                                    		                                              			() =>
			                                    		                                              				{
			                                    		                                              					throw new ApplicationException(
			                                    		                                              						"Exception occured in synchronization context",
			                                    		                                              						exception);
			                                    		                                              				};
			                                    		                                              	});
			                                    	},
			                                    null);
			// This works because SynchronizationContext.Send runs the delegate synchronously, so
			// the assignment made inside it is visible here.
			rethrowExceptionIfAny();
		}

		public void Post(Action action)
		{
			AdvancedGuard.CheckValuesNotNull(new { action });
			Action wrappedAction = WrapExecutingAction(action);
			// A failure here is logged and rethrown on the context's thread, where this adapter no
			// longer observes it.
			_adaptedSynchronizationContext.Post(delegate { wrappedAction(); }, null);
		}

		private Action WrapExecutingAction(Action action)
		{
			return delegate
			       	{
			       		try
			       		{
			       			action();
			       		}
			       		catch (Exception exception)
			       		{
			       			_logger.WriteError(exception);
			       			// The bare throw keeps the original stack trace after logging.
			       			throw;
			       		}
			       	};
		}

		#endregion
	}
}
