/*
 * Exposes the native session interface pointer as an IntPtr through IKasObject, on top of the
 * disposal and tracer logic of SessionAdapterBase.
 */
using System;
using Exchange.Scanning.Antispam.Interfaces;

public unsafe class SessionAdapter : EnterprisePelnelixInterop.SessionAdapterBase, IKasObject
{
    public virtual IntPtr NativeObjectPointer
    {
        get
        {
            // Throws ObjectDisposedException once the base has been disposed.
            CheckNotDestroyed();
            IntPtr pointer = new IntPtr(Adaptee());
            return pointer;
        }
    }

    public SessionAdapter(kas_engine.IKASSession* adaptee, Native.IServiceLocator* serviceLocator)
        : base(adaptee, serviceLocator)
    {
    }
}
