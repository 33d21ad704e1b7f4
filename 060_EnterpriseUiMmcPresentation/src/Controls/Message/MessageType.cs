/*
 * Enumerates three message severities: Information, Warning and Error, in that order.
 */
namespace Enterprise.Ui.Mmc.Presentation.Controls.Message
{
	public enum MessageType
	{
		Information,
		Warning,
		Error
	} //MessageType
} //ns
