/*
 * Pairs an event for the end of provider registration with a method that reports it.
 */
using System;

namespace Enterprise.LiteContainer
{
    public interface ILiteContainerLifeCycleManager
    {
        event Action ProvidersRegistrationIsComplete;
        void OnProvidersRegistrationIsComplete();
    }
}
