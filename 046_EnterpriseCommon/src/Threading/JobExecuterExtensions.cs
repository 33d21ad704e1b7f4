/*
 * Adds convenience entry points to an IJobExecuter. A plain Action becomes a Job, and
 * BeginInvoke/EndInvoke expose the executer through the asynchronous begin/end pattern.
 * BeginInvoke queues the action and returns a wrapper tagged with the calling object and method.
 * EndInvoke must later receive that same wrapper with the same object and method.
 */
using System;
using System.Reflection;

namespace Enterprise.Common.Threading
{
	public static class JobExecuterExtensions
	{
		public static void Add(this IJobExecuter executer, Action action)
		{
			AdvancedGuard.CheckValuesNotNull(new { executer, action });
			// Actions.DoNothing serves as the cancellation notification, so a job made this way
			// reports nothing when it is cancelled.
			executer.Add(new Job(action, Actions.DoNothing));
		}

		public static IAsyncResult BeginInvoke(this IJobExecuter jobExecuter, object clientObject, MethodInfo clientMethod, Action action, AsyncCallback callback, object state)
		{
			AdvancedGuard.CheckValuesNotNull(new { jobExecuter, clientObject, clientMethod, action, callback });
			var asyncResult = new AsyncResultNoResult(callback, state);
			var asyncResultWrapper = new AsyncResultWrapper<object>(asyncResult, clientObject, clientMethod);
			// The queued job completes the inner result from the executer's thread, marked
			// asynchronous, either with the thrown exception or normally.
			jobExecuter.Add(() =>
			                	{
			                		try
			                		{
			                			action();
			                		}
			                		catch (Exception exception)
			                		{
			                			asyncResult.SetAsCompleted(asyncResultWrapper, exception, AsyncOperationCompletionMode.Asynchronous);
			                			return;
			                		}
			                		// This runs only when the action finished without throwing;
			                		// the catch block completes the result with the exception.
			                		asyncResult.SetAsCompleted(asyncResultWrapper, AsyncOperationCompletionMode.Asynchronous);
			                	});

			return asyncResultWrapper;
		}

		public static void EndInvoke(this IJobExecuter jobExecuter, IAsyncResult asyncResult, object clientObject, MethodInfo clientMethod)
		{
			AdvancedGuard.CheckValuesNotNull(new { jobExecuter, asyncResult, clientObject, clientMethod } );
			// This is a delegate, so the message string is formatted only when the check below
			// fails.
			Func<Exception> createError = () => new ArgumentException( string.Format("Invalid async result {0}.", asyncResult)); 
			var nonQueryAsyncResult = asyncResult as AsyncResultWrapper<object>;
			// The wrapper must come from BeginInvoke, match clientObject by reference and match
			// clientMethod by equality; otherwise the ArgumentException from createError is used.
			Guard.CheckTrue(nonQueryAsyncResult != null && ReferenceEquals(nonQueryAsyncResult.ClientObject, clientObject) && nonQueryAsyncResult.ClientMethod == clientMethod, createError); 
			((AsyncResultNoResult)nonQueryAsyncResult.Result).EndInvoke();
		}
	}
}
