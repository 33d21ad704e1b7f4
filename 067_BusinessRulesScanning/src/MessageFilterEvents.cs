using Enterprise.Common.Logging;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// Events of the preprocess filters.
	/// </summary>
	public enum MessageFilterEvents
	{
		/// <summary>
		/// Every recipient of the message (its subject in the entry) is excluded from scanning.
		/// </summary>
		[EventSeverity(EventSeverity.Verbose)]
		AllRecipientsWhiteListed
	}
}
