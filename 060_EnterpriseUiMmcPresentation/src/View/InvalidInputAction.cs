namespace Enterprise.Ui.Mmc.Presentation.View
{
	public enum InvalidInputAction
	{
		/// <summary>
		/// Chooses how invalid input is reported: with a tooltip or only through an event.
		/// </summary>
		ShowTooltip,
		OnlyRaiseEvent
	} //InvalidInputAction
}
