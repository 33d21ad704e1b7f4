/*
 * Gives a node's views its shutdown guard, control factory and refresh event.
 */
using System;
using Enterprise.Common.Threading;

namespace Enterprise.Ui.Mmc
{
	internal interface IScopeNodeServices
	{
		IGuard ConsoleShutdownLock { get; }
		IControlFactory ControlFactory { get; }
        event Action Refreshing;
	}
}
