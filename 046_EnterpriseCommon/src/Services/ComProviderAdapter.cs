using System;

namespace Enterprise.Common.Services
{
	/// <summary>
	/// Exposes an <see cref="IComProvider"/> as an <see cref="IProvider"/>.
	/// </summary>
	public sealed class ComProviderAdapter : IProvider
	{
		/// <summary>
		/// The adapted provider.
		/// </summary>
		private readonly IComProvider _wrapped;

		/// <summary>
		/// Creates a new <see cref="ComProviderAdapter"/> object.
		/// </summary>
		/// <param name="wrapped"><see cref="_wrapped"/></param>
		public ComProviderAdapter( IComProvider wrapped )
		{
			_wrapped = Guard.GetNotNull( wrapped, "wrapped" );
		}

		/// <summary>
		/// Returns a service object for the given type.
		/// </summary>
		/// <param name="serviceType">Type of the service.</param>
		/// <returns>Appropriate service implementation.</returns>
		public object GetService( Type serviceType )
		{
			Guard.CheckNotNull( serviceType, "serviceType" );
			// The type is converted to its assembly-qualified name because that is the form the
			// COM provider looks up.
			return _wrapped.GetService( serviceType.AssemblyQualifiedName );
		}
	}
}
