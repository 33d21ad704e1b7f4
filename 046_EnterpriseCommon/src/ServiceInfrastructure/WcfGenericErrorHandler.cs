using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Enterprise.Common.Logging;

namespace Enterprise.Common.ServiceInfrastructure
{
	/// <summary>
	/// Catches all exceptions raised in WCF service operations
	/// and logs them.
	/// </summary>
	class WcfGenericErrorHandler : IErrorHandler
	{
		/// <summary>
		/// Component for logging all exceptions.
		/// </summary>
		private readonly IComponentLogger _logger;

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="logger"><see cref="_logger"/></param>
		public WcfGenericErrorHandler( IComponentLogger logger )
		{
			AdvancedGuard.CheckValuesNotNull( new { logger } );
			_logger = logger;
		}

		/// <summary>
		/// Consumes the exception without handling. 
		/// Logs the exception.
		/// <see cref="IErrorHandler"/>
		/// </summary>
		public void ProvideFault( Exception error, MessageVersion version, ref Message fault )
		{
			AdvancedGuard.CheckValuesNotNull( new { error } );
			// No fault message is set, so WCF builds its default fault; exception details stay
			// hidden because the debug behavior disables them.
			_logger.WriteError( error );
		}

		/// <summary>
		/// Always returns false.
		/// <see cref="IErrorHandler"/>
		/// </summary>
		public bool HandleError( Exception error )
		{
			// False leaves the session and instance context to WCF's default error handling after
			// logging.
			return false;
		}
	}
}
