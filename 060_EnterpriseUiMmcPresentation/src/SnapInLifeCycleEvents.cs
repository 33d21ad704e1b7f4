/*
 * Holds a single lifecycle event identifier, SnapinInitialized, for the snap-in.
 */
namespace Enterprise.Ui.Mmc.Presentation
{
	public enum SnapInLifeCycleEvents
	{
		SnapinInitialized
	} //SnapInLifeCycleEvents
}
