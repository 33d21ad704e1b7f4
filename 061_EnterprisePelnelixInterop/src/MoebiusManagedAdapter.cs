/*
 * Extends MoebiusAdapter to IMoebius and keeps a native transport factory pointer. Dispose
 * releases that pointer before the base tears down its tracer and Moebius handles.
 */
using Exchange.Scanning.Antispam.Interfaces;

// Class adapts Moebius native class
// to IMoebius managed interface
public unsafe partial class MoebiusManagedAdapter : MoebiusAdapter,
                                                    IMoebius
{
    private tp.ip.ITransportFactory* m_transportFactory;

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                // Kept ahead of base.Dispose(true), and the finally still runs the base dispose if
                // this step throws.
                ReleaseTransportFactory();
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
