/*
 * Obtains a server name and hands it to a continuation callback.
 */
using System;

namespace Enterprise.Ui.Mmc.ConnectionManagement
{
	public interface IServerNameAcquirer
	{
		void AcquireServerName(Action<string> serverNameAquiredContinuation);
	}
}
