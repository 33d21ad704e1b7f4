/*
 * Completes the engine adapter chain. Two helpers turn a managed service locator and an allocator
 * factory into native pointers. On Dispose, the service locator is released first, and the base
 * classes then release the allocator factory, the tracer and the engine handle.
 */
using System;
using Exchange.NativeComponents.ServiceLocator;
using IntPtr = System.IntPtr;
using Exchange.Scanning.Antispam.Interfaces;

namespace Exchange.Scanning.Antispam.Interop
{
    public partial class KasEngine : KasEngineManagedAdapter
    {
        /// <summary>
        /// Casts to the concrete locator type; a different RenviliaPelnelixServiceLocator implementation
        /// makes this cast throw InvalidCastException.
        /// </summary>
        private unsafe static Native.IServiceLocator* ExtractNativeServiceLocator(
            RenviliaPelnelixServiceLocator pelnelixServiceLocator)
        {
            EnterprisePelnelixInterop.PelnelixServiceLocator m_pelnelixServiceLocator =
                (EnterprisePelnelixInterop.PelnelixServiceLocator)pelnelixServiceLocator;

            // The value returned by GetPelnelixServiceLocator is reinterpreted as a
            // Native.IServiceLocator pointer, with no checks.
            return (Native.IServiceLocator*)m_pelnelixServiceLocator.GetPelnelixServiceLocator();
        }

        private unsafe static IPelnelixAllocatorFactoryNative*
            ExtractPelnelixAllocatorFactoryNative(
                Enterprise.Pelnelix.Interfaces.IPelnelixAllocatorFactory factory)
        {
            IntPtr vptr = factory.GetNativeAllocatorFactory();

            // The IntPtr from GetNativeAllocatorFactory is reinterpreted directly as the native
            // factory interface, so a zero IntPtr yields a null pointer.
            return (IPelnelixAllocatorFactoryNative*)(void*)vptr;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Runs before base.Dispose(true), so the locator is released while the engine
                    // adapter is still live. The finally makes the base dispose run even if this
                    // step throws.
                    ReleaseServiceLocator();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
