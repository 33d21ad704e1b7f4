/*
 * Raises parameterless events for service start and service stop.
 */
using System;

namespace Enterprise.Common.WindowsService
{
    public interface IServiceEventSource
    {
        event Action ServiceStarted;

        event Action ServiceStopped;
    }
}
