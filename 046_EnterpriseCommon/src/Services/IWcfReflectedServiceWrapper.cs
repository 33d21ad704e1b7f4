/*
 * Returns a service as an untyped object and is disposable.
 */
using System;

namespace Enterprise.Common.Services
{
    public interface IWcfReflectedServiceWrapper : IDisposable
    {
        object GetService();
    }
}
