using System;
using System.Diagnostics.CodeAnalysis;
using AopAlliance.Intercept;

namespace Enterprise.Common.ServiceInfrastructure
{
	/// <summary>
	/// Prepares the service process for self termination if a critical exception occurs.
	/// </summary>
	public sealed class RemoteCallExceptionHandlingInterceptor : IMethodInterceptor
	{
		/// <summary>
		/// Handles the service process termination caused by unhandled exception.
		/// </summary>
		private readonly IProcessTerminator _terminator;

		/// <summary>
		/// Creates new instance of Registrator Exception Handling Aspect.
		/// </summary>
		public RemoteCallExceptionHandlingInterceptor( IProcessTerminator terminator )
		{
			AdvancedGuard.CheckValuesNotNull( new { terminator } );
			_terminator = terminator;
		}


		/// <summary>
		/// Invokes method call and handles the unhandled exception.
		/// </summary>
		/// <param name="invocation">The details of the targeted method.</param>
		/// <returns>Returns return value reflecting the return value of the called method.</returns>
		[SuppressMessage( "Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
			Justification = "Handled by ShouldCrashOnException." )]
		public Object Invoke( IMethodInvocation invocation )
		{
			try
			{
				// Non-critical exceptions pass through untouched; only critical ones trigger
				// termination.
				return invocation.Proceed();
			}
			catch ( Exception exception )
			{
				if ( ShouldCrashOnException( exception ) )
				{
					// Termination is requested before the rethrow, so the process is marked to go
					// down even if a caller swallows the exception.
					_terminator.Terminate();
				}
				throw;
			}
		}

		/// <summary>
		/// Determines if exception should be handled.
		/// </summary>
		/// <param name="exception">Thrown exception.</param>
		/// <returns>true = exception should be handled, otherwise false</returns>
		private static bool ShouldCrashOnException( Exception exception )
		{
			return ExceptionHandling.IsCriticalException(exception);
		}
	}
}
