/*
 * Exposes the native engine interface pointer as an IntPtr through IKasObject, on top of the
 * disposal and tracer logic of EngineAdapterBase.
 */
using System;
using Exchange.Scanning.Antispam.Interfaces;

public unsafe class EngineAdapter : EnterprisePelnelixInterop.EngineAdapterBase, IKasObject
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

    public EngineAdapter(kas_engine.IKASEngine* adaptee, Native.IServiceLocator* serviceLocator)
        : base(adaptee, serviceLocator)
    {
    }
}
