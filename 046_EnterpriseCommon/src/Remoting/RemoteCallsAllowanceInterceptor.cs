/*
 * AOP method interceptor that wraps each intercepted call in a registration from the remote calls
 * monitor. The registration stays open for the whole call and is disposed when the call returns or
 * throws.
 */
using AopAlliance.Intercept;

namespace Enterprise.Common.Remoting
{
	public sealed class RemoteCallsAllowanceInterceptor : IMethodInterceptor
	{
		private readonly IRemoteCallsMonitor _remoteCallsMonitor;

		public RemoteCallsAllowanceInterceptor(IRemoteCallsMonitor remoteCallsMonitor)
		{
			AdvancedGuard.CheckValuesNotNull(new { remoteCallsMonitor });

			_remoteCallsMonitor = remoteCallsMonitor;
		}

		public object Invoke(IMethodInvocation invocation)
		{
			AdvancedGuard.CheckValuesNotNull(new { invocation });

			object result;
			using (_remoteCallsMonitor.RegisterRemoteCall())
			{
				// An exception from the target still propagates, after the using block has
				// disposed the registration.
				result = invocation.Proceed();
			}

			return result;
		}
	}

}
