/*
 * Extends EngineAdapter to IKasEngine and keeps a native allocator factory pointer. Dispose
 * releases that pointer before the base adapter tears down its tracer and engine handles.
 */
using Exchange.Scanning.Antispam.Interfaces;

// Class adapts KasEngine native class
// to IKasEngine managed interface
public unsafe partial class KasEngineManagedAdapter : EngineAdapter, IKasEngine
{
    private IPelnelixAllocatorFactoryNative* m_allocatorFactory;

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                // The finally makes base.Dispose(true) run even if releasing the factory throws.
                ReleaseAllocatorFactory();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }

    #endregion
}
