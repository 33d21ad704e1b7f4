using System;
using Enterprise.Common.WindowsService;

namespace Enterprise.Common.ServiceInfrastructure
{
	/// <summary>
	/// Actual implementation of the <see cref="IServiceEventSource"/>.
	/// </summary>
	public sealed class ServiceEventPublisher : IServiceEventSource
	{
		/// <summary>
		/// Empty delegates mean raising never needs a null check, even with no subscribers.
		/// </summary>
		public event Action ClientConnecting = delegate { };
		public event Action ServiceStarted = delegate { };
		public event Action ServiceStopped = delegate { };

		/// <summary>
		/// Used for packaging custom events into this class.
		/// </summary>
		public void RaiseClientConnecting()
		{
			ClientConnecting();
		}

		/// <summary>
		/// Used for packaging custom events into this class.
		/// </summary>
		public void RaiseServiceStarted()
		{
			ServiceStarted();
		}

		/// <summary>
		/// Used for packaging custom events into this class.
		/// </summary>
		public void RaiseServiceStopped()
		{
			ServiceStopped();
		}
	}
}
