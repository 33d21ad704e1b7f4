/*
 * Stops a service when a failed update traces back to a corrupt antispam base. It unwraps a
 * RollbackFailedException, then its secondary inner AntispamBaseCompilationFailedException, then
 * that exception's inner KasException. It calls Stop only for the CorruptBadFormat error code.
 */
using Enterprise.Common.Services;
using Exchange.Scanning.Antispam.Interfaces;

namespace Updater.BusinessRules.SecurityForExchange
{
	public static class AntispamBaseCompilationFailedWalkaround
	{
		public static void DoWalkaround(IStoppable serviceStopper, System.Exception exception)
		{
			var rollbackFailedException = exception as RollbackFailedException;
			if (rollbackFailedException == null)
			{
				return;
			}

			var antispamBaseCompilationFailedException = rollbackFailedException.SecondaryInnerException as AntispamBaseCompilationFailedException;
			if (antispamBaseCompilationFailedException == null)
			{
				return;
			}

			var kasException = antispamBaseCompilationFailedException.InnerException as KasException;
			if (kasException == null)
			{
				return;
			}

			// Any other exception shape or error code returns without stopping anything, and the
			// caller's own handling goes on unchanged.
			if (kasException.ErrorCode != KasErrorCode.CorruptBadFormat)
			{
				return;
			}
			serviceStopper.Stop();
		}
	}
}
