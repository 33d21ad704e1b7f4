using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Enterprise.Common.Services;

namespace Enterprise.Common.ServiceInfrastructure
{
	/// <summary>
	/// Manages hosting of as many services in one process as you want.
	/// </summary>
	public sealed class WcfServicesPublisher : IDisposable
	{
		/// <summary>
		/// WCF hosts for the services.
		/// </summary>
		private readonly IEnumerable<ServiceHostManager> _servicePublishers;

		/// <summary>
		/// Creates a new <see cref="WcfServicesPublisher"/> object.
		/// </summary>
		/// <param name="publishedServices">Services to be published.</param>
		/// <param name="wcfServiceResolution">Abstracts the knowledge about the available WCF network
		/// protocols and ports.</param>
		public WcfServicesPublisher( IEnumerable<PublishedService> publishedServices, IWcfServiceEndpointDescriber wcfServiceResolution )
			: this( publishedServices, wcfServiceResolution, null )
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="WcfServicesPublisher"/> object.
		/// </summary>
		/// <param name="publishedServices">Services to be published.</param>
		/// <param name="wcfServiceResolution">Abstracts the knowledge about the available WCF network
		/// protocols and ports.</param>
		/// <param name="serviceAuthorizationManager">Provides the desired authorization behavior.</param>
		public WcfServicesPublisher( IEnumerable<PublishedService> publishedServices, IWcfServiceEndpointDescriber wcfServiceResolution, ServiceAuthorizationManager serviceAuthorizationManager )
		{
			AdvancedGuard.CheckValuesNotNull( new { publishedServices, wcfServiceResolution } );

			// ToList opens every host now; if one fails, hosts already opened are not closed,
			// because no publisher object is returned.
			_servicePublishers = publishedServices.Select( service => new ServiceHostManager( service, wcfServiceResolution, serviceAuthorizationManager ) ).ToList();
		}

		/// <summary>
		/// Stops all published services.
		/// </summary>
		public void Dispose()
		{
			// Hosts are closed in publication order, and one failing Close stops the rest from
			// closing.
			foreach ( var publisher in _servicePublishers )
			{
				publisher.Dispose();
			}
		}
	}
}
