/*
 * Contract that takes a service object and its service type and returns an object.
 */
using System;
using Enterprise.Common.Threading;

namespace Enterprise.Common.Aop
{
    [Concurrent]
    public interface IAspectApplier
    {
        object Apply(object service, Type serviceType);
    }
}
