using System;
using System.Linq;
using Enterprise.Common.Services;
using Enterprise.LiteContainer;

namespace Enterprise.Common.ServiceInfrastructure
{
	/// <summary>
	/// Publishes every <typeparamref name="TDescriptor"/> registered in the container through one
	/// <see cref="WcfServicesPublisher"/>. It lives beside the lite container because 046, which
	/// holds the rest of its namespace, is below it.
	/// </summary>
	public sealed class WcfServicesPublisherFromContainer<TDescriptor> : IDisposable
		where TDescriptor : LocalPublishedServiceDescriptor
	{
		private readonly WcfServicesPublisher _publisher;

		public WcfServicesPublisherFromContainer(ILiteContainer container, IWcfServiceEndpointDescriber endpointDescriber)
		{
			AdvancedGuard.CheckValuesNotNull(new { container, endpointDescriber });

			// The descriptors are created here, so each one is published as its singleton is first built.
			var publishedServices = container.GetAllObjectProvidersForType(typeof(TDescriptor))
				.Select(provider => ((TDescriptor)provider.GetObject()).PublishedService)
				.ToList();
			_publisher = new WcfServicesPublisher(publishedServices, endpointDescriber);
		}

		public void Dispose()
		{
			_publisher.Dispose();
		}
	}
}
