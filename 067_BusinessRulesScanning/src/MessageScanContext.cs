/*
 * Wraps one message and opens its stored content lazily through the supplied delegate, caching the
 * first result. Each read of OriginalCopy asks that content for a new duplicate, and Dispose
 * releases only the cached content, if it was ever opened.
 */
using System;
using Enterprise.Common;
using Enterprise.ObjectStore;
using InterceptorContext;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// One scanned message; its content is opened from the store on first use and released on
	/// dispose.
	/// </summary>
	public class MessageScanContext<TMessage, TScanResult> : IMessageScanContext<TMessage, TScanResult>, IDisposable
	{
		private readonly Func<IStoreObject> _openContent;
		private IStoreObject _content;

		public MessageScanContext(TMessage message, Func<IStoreObject> openContent)
		{
			_openContent = Guard.GetNotNull(openContent, "openContent");
			Message = message;
		}

		public TMessage Message { get; private set; }

		public IStoreObject Content
		{
			// If the delegate returned null, it runs again on the next read.
			get { return _content ?? (_content = _openContent()); }
		}

		public IStoreObject OriginalCopy
		{
			// Reading this also opens the content when it is not open yet.
			get { return Content.Duplicate(); }
		}

		public TScanResult ScanResult { get; set; }
		public FilterAction FilterAction { get; set; }
		public bool WasBackuped { get; set; }
		public TimeSpan ScanningTime { get; set; }

		public void Dispose()
		{
			_content.DisposeIfNotNull();
		}
	}
}
