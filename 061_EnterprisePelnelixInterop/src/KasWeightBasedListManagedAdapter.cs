/*
 * Extends WeightBasedListAdapter to IWeightBasedKasList. Dispose calls ReleaseResources before the
 * base marks itself destroyed and frees its tracer and list handles.
 */
using Exchange.Scanning.Antispam.Interfaces;

// Class adapts KasWeightBasedList (IWeightBasedKASList) native class
// to IWeightBasedKasList managed interface

internal unsafe partial class KasWeightBasedListManagedAdapter
    : WeightBasedListAdapter,
        IWeightBasedKasList
{
    #region Dispose

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                ReleaseResources();
            }
            finally
            {
                // Runs in a finally, so the base still disposes if ReleaseResources throws.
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
