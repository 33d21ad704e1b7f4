using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Enterprise.Common.Services
{
	/// <summary>
	/// The connection to the remote server could not be established.
	/// 
	/// STRONG EXCEPTION SAFETY GUARANTEED
	/// </summary>
	[Serializable]
	[SuppressMessage( "Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors",
		Justification = "Missing serialization constructors have already been added." )]
	public class ConnectionEstablishFailedException : RemoteServiceAccessException
	{
		/// <summary>
		/// <see cref="RemoteServiceAccessException"/>
		/// STRONG EXCEPTION SAFETY GUARANTEED
		/// </summary>
		public ConnectionEstablishFailedException() {}
		/// <summary>
		/// <see cref="RemoteServiceAccessException"/>
		/// STRONG EXCEPTION SAFETY GUARANTEED
		/// </summary>
		public ConnectionEstablishFailedException( string message ) : base( message ) {}
		/// <summary>
		/// <see cref="RemoteServiceAccessException"/>
		/// STRONG EXCEPTION SAFETY GUARANTEED
		/// </summary>
		public ConnectionEstablishFailedException( string message, Exception inner ) : base( message, inner ) {}
		/// <summary>
		/// STRONG EXCEPTION SAFETY GUARANTEED
		/// </summary>
		public ConnectionEstablishFailedException( string serverName, string message, Exception inner ) : base( message, inner ) { ServerName = serverName; }
		/// <summary>
		/// <see cref="RemoteServiceAccessException"/>
		/// STRONG EXCEPTION SAFETY GUARANTEED
		/// </summary>
		protected ConnectionEstablishFailedException(
			SerializationInfo info, StreamingContext context )
			: base( info, context ) { }

		/// <summary>
		/// The net address used for the connection.
		/// </summary>
		public string ServerName { get; private set; }
	}
}
