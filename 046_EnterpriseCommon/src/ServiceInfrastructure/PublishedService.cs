using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using Enterprise.Common.Services;

namespace Enterprise.Common.ServiceInfrastructure
{
	/// <summary>
	/// A class that combines a service instance with the service interface 
	/// type under which the instance should be published.
	/// </summary>
	[SuppressMessage( "Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible",
		Justification = "Behaves like an immutable value pair." )]
	public sealed class PublishedService
	{
		/// <summary>
		/// The external interface of the service.
		/// </summary>
		public Type ServiceInterfaceType { get; private set; }
		/// <summary>
		/// The actual implementation of the service.
		/// </summary>
		public object ServiceInstance { get; private set; }

		/// <summary>
		/// Generically creates a new service object.
		/// The service interface type will be that of the generic type parameter.
		/// </summary>
		/// <param name="serviceInstance">The actual implementation of the service. May not be null.</param>
		/// <returns>The created service object.</returns>
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults",
			Justification="Guards.")]
		public static PublishedService GenericCreatePublishedService<T>( T serviceInstance )
			where T : class
		{
			// The anonymous object lets the guard report the argument name along with the null
			// failure.
			AdvancedGuard.CheckValuesNotNull( new { serviceInstance } );
			
			return new PublishedService
			{
				ServiceInstance = serviceInstance,
				ServiceInterfaceType = typeof ( T )
			};
		}

		/// <summary>
		/// Creates a new service object.
		/// </summary>
		/// <param name="instance">The actual implementation of the service. May not be null.</param>
		/// <param name="serviceInterfaceType">The external interface of the service. May not be null and must be
		/// implemented by the actual service.</param>
		/// <returns>The created service object.</returns>
		public static PublishedService CreatePublishedService( object instance, Type serviceInterfaceType )
		{
			AdvancedGuard.CheckValuesNotNull( new { instance, serviceInterfaceType } );
			// The instance is checked against the interface here, so publishing a contract the
			// instance does not implement fails at creation rather than when the host opens.
			Guard.CheckTrue<ArgumentException>( serviceInterfaceType.IsAssignableFrom( instance.GetType() ),
				() => new ArgumentException( "instance must support " + serviceInterfaceType ) );

			return new PublishedService
			{
				ServiceInstance = instance,
				ServiceInterfaceType = serviceInterfaceType
			};
		}
	}
}
