/*
 * Returns a service object for a requested Type, typed as plain object.
 */
using System;

namespace Enterprise.Common.Services
{
    public interface IProvider
    {
        object GetService(Type serviceType);
    }
}
