/*
 * Exposes the native weight based list interface pointer as an IntPtr through IKasObject, on top
 * of the disposal and tracer logic of ManagedAdapterBase.
 */
using System;
using Exchange.Scanning.Antispam.Interfaces;

public unsafe class WeightBasedListAdapter : EnterprisePelnelixInterop.ManagedAdapterBase, IKasObject
{
    public WeightBasedListAdapter(kas_engine.IWeightBasedKASList* adaptee, Native.IServiceLocator* serviceLocator)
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
