using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common.Aop;
using System.Diagnostics.CodeAnalysis;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using Enterprise.Common.Services;
using Spring.Context;
using IApplicationContext = Spring.Context.IApplicationContext;

namespace Enterprise.Common.ServiceInfrastructure
{
	/// <summary>
	/// Provider implementation using Spring.NET object factory for resolving requested type.
	/// </summary>
	[SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
		Justification = "Error formatting requires Service manager component which will no longer use this provider." )]
	public sealed class Provider : IApplicationContextAware, IComProvider
	{
		/// <summary>
		/// For applying aspect to resolved objects.
		/// </summary>
		private readonly IAspectApplier _aspectApplier;

		/// <summary>
		/// For accessing localized strings.
		/// </summary>
		private readonly IResourceProvider _resourceProvider;

		/// <summary>
		/// Spring.NET object factory implementation of <see cref="IProvider"/>.
		/// </summary>
		private IApplicationContext _applicationContext;

		/// <summary>
		/// Used for determining, which actual object is provided by the given type name in <see cref="GetService"/>.
		/// </summary>
		private Dictionary<string, string> _publishedServices = new Dictionary<string, string>();

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Provider(IAspectApplier aspectApplier, IResourceProvider resourceProvider)
		{
			// Both collaborators are required up front, since GetService and dictionary building
			// dereference them without further checks.
			AdvancedGuard.CheckValuesNotNull( new { aspectApplier, resourceProvider } );
			_aspectApplier = aspectApplier;
			_resourceProvider = resourceProvider;
		}

		/// <summary>
		/// Logger component instance.
		/// </summary>
		public IComponentLogger Logger { get; set; }

		/// <summary>
		/// Logging mask for requesting services.
		/// </summary>
		public string LoggingGetService { get; set; }

		/// <summary>
		/// Logging mask for unsuccessful requests.
		/// </summary>
		public string LoggingGetServiceError { get; set; }

		/// <summary>
		/// Sets internal Spring.Container referece and widen list of providen services
		/// to services, published in the object factory.
		/// </summary>
		public IApplicationContext ApplicationContext
		{
			private get { return _applicationContext; }
			set
			{
				// The context is stored before the dictionary is rebuilt because the update
				// methods read it back through ApplicationContext.
				_applicationContext = value;

				// Every ProvidedServices object in the container contributes; with none, the
				// dictionary stays empty and every request fails as unsupported.
				var providedServices = value.GetObjectsOfType( typeof( ProvidedServices ) ).Values.Cast<ProvidedServices>();
				UpdateDictionary( providedServices );
			}
		}

		/// <summary>
		/// Returns a service object.
		/// </summary>
		/// <param name="serviceTypeName">Fully qualified type of the service</param>
		/// <returns>Appropriate service implementation.</returns>
		object IComProvider.GetService( string serviceTypeName )
		{
			try
			{
				// Logger is dereferenced here and in the catch, so it must be set before the first
				// request or a NullReferenceException replaces the real error.
				Logger.Write( EventSeverity.Verbose, string.Format( "{0}: {1}", LoggingGetService, serviceTypeName ) );
				Guard.CheckNotNull( serviceTypeName, "serviceTypeName" );

				// Keys are assembly-qualified names, so a caller must pass
				// Type.AssemblyQualifiedName; a namespace-qualified name alone is reported as
				// unsupported.
				if ( !_publishedServices.ContainsKey( serviceTypeName ) )
				{
					throw new NotSupportedException( string.Format( "Requested service is not supported: {0}.", serviceTypeName ) );
				}

				var obj = ApplicationContext.GetObject( _publishedServices[serviceTypeName] );
				// Aspects are applied against the requested interface type, not the concrete
				// object's type.
				return _aspectApplier.Apply( obj, Type.GetType( serviceTypeName ) );
			}
			catch ( Exception error )
			{
				var message = string.Format( "{0}: {1}: {2}", LoggingGetServiceError, serviceTypeName, error );
				Logger.Write( EventSeverity.Error, message );
				// The failure is logged and rethrown unchanged, so callers still see the original
				// exception type.
				throw;
			}
		}

		private void UpdateDictionary( IEnumerable<ProvidedServices> providedServices)
		{
			// A fresh dictionary is built on every context assignment so entries from a previous
			// context never survive.
			_publishedServices = new Dictionary<string, string>();
			// Service types go in first and qualified types after; a qualified entry for an
			// already registered type hits Add and throws on the duplicate key.
			UpdatePublishedServicesByServiceTypes( providedServices );
			UpdatePublishedServicesByQualifiedServiceTypes( providedServices );
		}

		/// <summary>
		/// Adding types, which are forcing a stronger ties between type and service name.
		/// </summary>
		/// <param name="providedServices">Provided qualified services from the object factory.</param>
		[SuppressMessage( "Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults",
			Justification = "Type.GetType should return instance unless it throws." )]
		private void UpdatePublishedServicesByQualifiedServiceTypes( IEnumerable<ProvidedServices> providedServices )
		{
			var qualifiedServiceTypes = from typeSet in providedServices
										from qualifiedServiceType in typeSet.QualifiedServiceTypes
										select qualifiedServiceType;
			foreach ( var type in qualifiedServiceTypes )
			{
				// The object name must exist in the container up front, so configuration errors
				// surface at startup instead of on the first request.
				if ( !ApplicationContext.ContainsObject( type.Value ) )
				{
					Logger.Write( EventSeverity.Error, string.Format( _resourceProvider.GetString_Service_Watchdog_ServiceMustBeImplemented(), type.Value ) );
					throw new InvalidOperationException( string.Format( _resourceProvider.GetString_Service_Watchdog_NoSuchObjectInContainer(), type.Value ) );
				}
				// throws an exception now if the there is no given type implementation
				_publishedServices.Add( Type.GetType( type.Key ).AssemblyQualifiedName, type.Value );
			}
		}

		/// <summary>
		/// Adding types from the object factory, which are implementing the providedServices.
		/// </summary>
		/// <param name="providedServices">Provided services from the object factory.</param>
		private void UpdatePublishedServicesByServiceTypes( IEnumerable<ProvidedServices> providedServices )
		{
			var serviceTypes = from typeSet in providedServices
							   from serviceType in typeSet.ServiceTypes
							   select serviceType;
			foreach ( var type in serviceTypes )
			{
				var implementations = ApplicationContext.GetObjectNamesForType( type );
				// Exactly one implementation is required; zero or several abort startup, because a
				// name lookup cannot choose between candidates.
				if ( implementations.Length == 0 )
				{
					Logger.Write( EventSeverity.Error, string.Format( _resourceProvider.GetString_Service_Watchdog_ServiceMustBeImplemented(), type ) );
					throw new InvalidOperationException( string.Format( _resourceProvider.GetString_Service_Watchdog_NoSuchImplementationInContainer(), type ) );
				}
				if ( implementations.Length > 1 )
				{
					string message = string.Format( _resourceProvider.GetString_Service_Watchdog_ServiceMustBeImplementedOnce(), type );
					Logger.Write( EventSeverity.Error, message );
					throw new InvalidOperationException( message );
				}
				// we are losing information about what implementation we actually need. We are hoping to avoid this urgent info lacks in service providers.
				_publishedServices[type.AssemblyQualifiedName] = implementations.First();
			}
		}
	}
}
