using System;
using System.Runtime.Serialization;

namespace Enterprise.Common.Services
{
	/// <summary>
	/// Base class for all exceptions caused by problems while 
	/// accessing remote services via WCF.
	/// 
	/// STRONG EXCEPTION SAFETY GUARANTEED
	/// </summary>
	[Serializable]
	public class RemoteServiceAccessException : Exception
	{
		/// <summary>
		/// <see cref="Exception"/>
		/// STRONG EXCEPTION SAFETY GUARANTEED
		/// </summary>
		public RemoteServiceAccessException() {}
		/// <summary>
		/// <see cref="Exception"/>
		/// STRONG EXCEPTION SAFETY GUARANTEED
		/// </summary>
		public RemoteServiceAccessException( string message ) : base( message ) {}
		/// <summary>
		/// <see cref="Exception"/>
		/// STRONG EXCEPTION SAFETY GUARANTEED
		/// </summary>
		public RemoteServiceAccessException( string message, Exception exception ) : base( message, exception ) {}
		/// <summary>
		/// <see cref="Exception"/>
		/// STRONG EXCEPTION SAFETY GUARANTEED
		/// </summary>
		protected RemoteServiceAccessException( SerializationInfo info, StreamingContext context ) : base( info, context ) {}
	}
}
