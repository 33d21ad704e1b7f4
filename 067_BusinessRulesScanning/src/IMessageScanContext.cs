using System;
using Enterprise.ObjectStore;
using InterceptorContext;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// One scanned message as the on-scan actions see it.
	/// </summary>
	public interface IMessageScanContext<out TMessage, TScanResult>
	{
		TMessage Message { get; }

		/// <summary>
		/// The stored message content.
		/// </summary>
		IStoreObject Content { get; }

		/// <summary>
		/// A copy of the content as it was scanned.
		/// </summary>
		IStoreObject OriginalCopy { get; }

		TScanResult ScanResult { get; set; }

		FilterAction FilterAction { get; set; }

		bool WasBackuped { get; set; }

		TimeSpan ScanningTime { get; set; }
	}
}
