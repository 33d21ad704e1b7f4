/*
 * Lets COM callers look up a service by type name; the result is marshaled as an IUnknown pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Enterprise.Common.Services
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B97477C0-7BDA-43A3-9155-FE8BBC80202E")]
    public interface IComProvider
    {
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetService(string serviceTypeName);
    }
}
