/*
 * Exposes the native database interface pointer as an IntPtr through IKasObject, on top of the
 * disposal and tracer logic of DataBaseAdapterBase.
 */
using System;
using Exchange.Scanning.Antispam.Interfaces;

public unsafe class DataBaseAdapter : EnterprisePelnelixInterop.DataBaseAdapterBase, IKasObject
{
    public DataBaseAdapter(kas_engine.IKASDataBase* adaptee, Native.IServiceLocator* serviceLocator)
        : base(adaptee, serviceLocator)
    {
    }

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
}
