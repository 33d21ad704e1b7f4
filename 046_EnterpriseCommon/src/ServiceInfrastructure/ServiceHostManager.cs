/*
 * Hosts one service instance over WCF until disposal. The constructor wraps the instance in a
 * ServiceHost, configures its service behaviors, adds a single endpoint for the published
 * interface type, sets timeouts and object-graph limits, and finally opens the host; Dispose
 * closes it. Each Set*Behavior helper goes through SetupBehavior, which edits a behavior already
 * in the host description or creates, configures and adds one.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Enterprise.Common.Collections;
using Enterprise.Common.Services;
using Enterprise.Common.Services.Wcf;

namespace Enterprise.Common.ServiceInfrastructure
{
	/// <summary>
	/// Publishes a service using the WCF infrastructure.
	/// </summary>
	public sealed class ServiceHostManager : IDisposable
	{
		/// <summary>
		/// The WCF host for the service.
		/// </summary>
		private readonly ServiceHost _serviceHost;

		/// <summary>
		/// Creates a new <see cref="ServiceHostManager"/> object.
		/// </summary>
		/// <param name="publishedService">Describes the service to be published.</param>
		/// <param name="wcfServiceEndpointDescriber">Abstracts the knowledge about the available WCF network
		/// protocols and ports.</param>
		public ServiceHostManager(PublishedService publishedService, IWcfServiceEndpointDescriber wcfServiceEndpointDescriber, ServiceAuthorizationManager serviceAuthorizationManager)
		{
			// The authorization manager is not checked, because the two-argument
			// WcfServicesPublisher constructor passes null for it.
			AdvancedGuard.CheckValuesNotNull( new { publishedService, wcfServiceEndpointDescriber } );

			// Hosting a ready-made instance makes WCF require InstanceContextMode.Single, which
			// SetConcurrencyModeBehavior sets before Open.
			_serviceHost = new ServiceHost( publishedService.ServiceInstance );
			var behaviors = _serviceHost.Description.Behaviors;

			// All behaviors and the endpoint must be configured here, because changes to the
			// description after Open do not take effect.
			SetConcurrencyModeBehavior( behaviors );
			SetDebugBehavior( behaviors );
			SetAuthorizationBehavior( serviceAuthorizationManager, behaviors );
			SetThrottlingBehavior( behaviors );

			SetServiceEndpoint( publishedService, wcfServiceEndpointDescriber );

			_serviceHost.OpenTimeout = ConnectionTimeout.Timeout;
			_serviceHost.CloseTimeout = ConnectionTimeout.Timeout;

			// Runs after the endpoint is added, so the contract of that endpoint also gets the
			// raised item limit.
			_serviceHost.Description.Endpoints.ForEach( endpoint => endpoint.Contract.SetMaxItemsInObjectGraphToMaxValue() );

			_serviceHost.Open();
		}

		/// <summary>
		/// Stops the service.
		/// </summary>
		public void Dispose()
		{
			_serviceHost.Close();
		}

		private static void SetThrottlingBehavior( KeyedByTypeCollection<IServiceBehavior> behaviors )
		{
			SetupBehavior<ServiceThrottlingBehavior>( behaviors, ( behavior ) =>
				{
					// With all three limits at int.MaxValue, WCF applies no throttling to calls,
					// sessions or instances.
					behavior.MaxConcurrentCalls = int.MaxValue;
					behavior.MaxConcurrentSessions = int.MaxValue;
					behavior.MaxConcurrentInstances = int.MaxValue;
				} );
		}

		private void SetServiceEndpoint( PublishedService publishedService, IWcfServiceEndpointDescriber wcfServiceEndpointDescriber )
		{
			_serviceHost
				.AddServiceEndpoint(
					publishedService.ServiceInterfaceType,
					wcfServiceEndpointDescriber.GetServiceBinding(),
					wcfServiceEndpointDescriber.GetServiceAddress( publishedService.ServiceInterfaceType ) );
		}

		private static void SetAuthorizationBehavior( ServiceAuthorizationManager serviceAuthorizationManager, KeyedByTypeCollection<IServiceBehavior> behaviors )
		{
			SetupBehavior<ServiceAuthorizationBehavior>( behaviors, ( behavior ) =>
				{
					behavior.ImpersonateCallerForAllOperations = false;
					behavior.ServiceAuthorizationManager = serviceAuthorizationManager;
				} );
		}

		private static void SetDebugBehavior( KeyedByTypeCollection<IServiceBehavior> behaviors )
		{
			// False, so faults sent to clients carry no exception details.
			SetupBehavior<ServiceDebugBehavior>( behaviors, ( behavior ) => behavior.IncludeExceptionDetailInFaults = false );
		}

		private static void SetConcurrencyModeBehavior( KeyedByTypeCollection<IServiceBehavior> behaviors )
		{
			SetupBehavior<ServiceBehaviorAttribute>( behaviors, ( behavior ) =>
				{
					// Multiple lets one singleton instance serve calls concurrently, so the
					// service object itself must tolerate parallel calls.
					behavior.ConcurrencyMode = ConcurrencyMode.Multiple;
					behavior.InstanceContextMode = InstanceContextMode.Single;
				} );
		}

		/// <summary>
		/// Behaviors are keyed by type, so a collection holds at most one of each; an existing one
		/// is edited in place instead of being added again.
		/// </summary>
		private static void SetupBehavior<TBehavior>( KeyedByTypeCollection<IServiceBehavior> behaviors, Action<TBehavior> setupBehavior )
			where TBehavior : class, IServiceBehavior, new()
		{
			var behavior = behaviors.Find<TBehavior>();
			if ( behavior == null )
			{
				behavior = new TBehavior();
				setupBehavior( behavior );
				behaviors.Add( behavior );
			}
			else
			{
				setupBehavior( behavior );
			}
		}
	}
}
