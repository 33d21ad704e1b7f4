/*
 * Lists two reactions to invalid input: showing a tooltip or only raising an event.
 */
namespace Enterprise.Ui.Mmc.Common.View
{
	public enum InvalidInputAction
	{
		ShowTooltip,
		OnlyRaiseEvent
	} //InvalidInputAction
}
