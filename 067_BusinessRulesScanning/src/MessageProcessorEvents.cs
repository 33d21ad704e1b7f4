using Enterprise.Common.Logging;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// Events of <see cref="MessageProcessor{T}"/>.
	/// </summary>
	public enum MessageProcessorEvents
	{
		/// <summary>
		/// A preprocess filter (named in the entry) let the message pass unscanned.
		/// </summary>
		[EventSeverity(EventSeverity.Verbose)]
		MessageSkipped,

		/// <summary>
		/// The core processor returned the action in the entry.
		/// </summary>
		[EventSeverity(EventSeverity.Verbose)]
		MessageProcessed,

		[EventSeverity(EventSeverity.Error)]
		ProcessingFailed
	}
}
