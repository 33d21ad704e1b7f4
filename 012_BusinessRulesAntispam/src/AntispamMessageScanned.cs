/*
 * Carries one antispam message through scanning: the message, its lazily loaded store content, and
 * outcome fields that callers set. The content factory runs on the first Content access, and again
 * only if it returned null. Dispose releases the content only if it was loaded.
 */
using System;
using Enterprise.Common;
using Enterprise.ObjectStore;
using Exchange.Scanning.Antispam.Interfaces;
using InterceptorContext;
using Scanning.Antispam;
using BusinessRules.Scanning;

namespace BusinessRules.Antispam
{
	public class AntispamMessageScanned : IMessageScanContext<IAntispamMessage, AntispamScanResult>, IDisposable
	{
		public AntispamMessageScanned(IAntispamMessage message, Func<IStoreObject> getStoreObject)
		{
			// Only the factory is checked; a null message is accepted.
			AdvancedGuard.CheckValuesNotNull(new { getStoreObject });

			Message = message;
			_getStoreObject = getStoreObject;
		}

		public IAntispamMessage Message { get;  private set; }
		public IStoreObject Content { get { return _storeObject ?? (_storeObject = _getStoreObject()); } }
		/// <summary>
		/// Each access makes a fresh duplicate, loading the content first if it has not been loaded
		/// yet.
		/// </summary>
		public IStoreObject OriginalCopy { get { return Content.Duplicate(); } }
		public void Dispose() { _storeObject.DisposeIfNotNull(); }
		public AntispamScanResult ScanResult { get; set; }
		public FilterAction FilterAction { get; set; }
		public bool WasBackuped { get; set; }
		public TimeSpan ScanningTime { get; set; }

		private readonly Func<IStoreObject> _getStoreObject;
		private IStoreObject _storeObject;
	}
}
