using System;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// Raised by a core processor for each message it scanned, before the action is returned.
	/// </summary>
	public interface IProcessorEvents<out T>
	{
		event Action<T> MessageScanned;
	}
}
