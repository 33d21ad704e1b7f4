/*
 * Exposes the native Moebius interface pointer as an IntPtr through IKasObject, on top of the
 * disposal and tracer logic of MoebiusAdapterBase.
 */
using System;
using Exchange.Scanning.Antispam.Interfaces;

public unsafe class MoebiusAdapter : EnterprisePelnelixInterop.MoebiusAdapterBase, IKasObject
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

    public MoebiusAdapter(kas_engine.IKASMoebius* adaptee, Native.IServiceLocator* serviceLocator)
        : base(adaptee, serviceLocator)
    {
    }
}
