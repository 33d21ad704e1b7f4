using AopAlliance.Intercept;
using Enterprise.Common.SideBySide;

namespace Enterprise.Common.Services
{
	/// <summary>
	/// Runs each intercepted call inside an activated side-by-side activation context.
	/// </summary>
	public sealed class ActivatingContextAspect : IMethodInterceptor
	{
		/// <summary>
		/// The activation context to be activated around each call.
		/// </summary>
		private readonly IActivationContext _activationContext;

		/// <summary>
		/// Creates a new <see cref="ActivatingContextAspect"/> object.
		/// </summary>
		/// <param name="activationContext"><see cref="_activationContext"/></param>
		public ActivatingContextAspect( IActivationContext activationContext )
		{
			_activationContext = Guard.GetNotNull( activationContext, "activationContext" );
		}

		/// <summary>
		/// Proceeds with the invocation while the activation context is active.
		/// </summary>
		/// <param name="invocation">The details of the targeted method.</param>
		/// <returns>The return value of the called method.</returns>
		public object Invoke( IMethodInvocation invocation )
		{
			AdvancedGuard.CheckValuesNotNull( new { invocation } );
			object result;
			// Disposing the handle deactivates the context even if Proceed throws, so it never
			// leaks onto the calling thread.
			using ( _activationContext.Activate() )
			{
				result = invocation.Proceed();
			}
			return result;
		}
	}
}
