/*
 * Each call to CreateLogger builds a new Logger around the given LogWriter.
 */
using Enterprise.Common.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Enterprise.Logging
{
	public class SyncLoggerFactory : ILoggerFactory
	{
		public IDisposableLogger CreateLogger( LogWriter writer )
		{
			return new Logger( writer );
		}
	}
}
