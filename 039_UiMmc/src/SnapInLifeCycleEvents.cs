/*
 * Log event ids for the snap-in lifecycle. The snap-in writes SnapinInitialized after
 * initializing.
 */
namespace Ui.Mmc
{
    public enum SnapInLifeCycleEvents
    {
        SnapinInitialized
    }
}
