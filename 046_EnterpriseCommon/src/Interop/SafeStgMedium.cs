using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Enterprise.Common.Interop
{
	/// <summary>
	/// This class represents a safe handle for ComTypes.STGMEDIUM structure.
	/// </summary>
	public class SafeStgMedium
		: CriticalFinalizerObject, IDisposable
	{
		/// <summary>
		/// Private constructor to prevent external instantiation.
		/// </summary>
		private SafeStgMedium()
		{
		}

		/// <summary>
		/// Gets a wrapped ComTypes.STGMEDIUM structure.
		/// </summary>
		public ComTypes.STGMEDIUM StgMedium
		{
			get { return _stgMedium; }
		}

		/// <summary>
		/// This method wraps  a call to the ComTypes.IDataObject.GetData.
		/// </summary>
		/// <param name="dataObject">The data object to query.</param>
		/// <param name="formatetc">The format of the requested data.</param>
		/// <returns>The wrapper holding the retrieved storage medium.</returns>
		public static SafeStgMedium SafeGetData(ComTypes.IDataObject dataObject, ref ComTypes.FORMATETC formatetc)
		{
			// The wrapper exists before GetData runs, so its finalizer can release whatever medium
			// ends up in the field.
			var stgMedium = new SafeStgMedium();
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{

			}
			finally
			{
				// GetData writes straight into the field inside the finally of a constrained
				// region. A thread abort cannot fall between the call returning and the medium
				// being owned by the wrapper.
				dataObject.GetData(ref formatetc, out stgMedium._stgMedium);
			}
			return stgMedium;
		}

		/// <summary>
		/// Releases the wrapped storage medium.
		/// </summary>
		public void Dispose()
		{
			// Only the first call, whether from Dispose or from the finalizer, releases the
			// medium. Later calls return at once.
			if(System.Threading.Interlocked.Increment(ref _disposeCount) != 1)
				return;

			// A zero unionmember means there is nothing to release, for example when GetData
			// failed before filling the medium.
			if(_stgMedium.unionmember != IntPtr.Zero)
				Win32Imports.ReleaseStgMedium(ref _stgMedium);

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the wrapped storage medium.
		/// </summary>
		~SafeStgMedium()
		{
			// As a CriticalFinalizerObject, this finalizer also runs in cases where ordinary
			// finalizers may be skipped.
			Dispose();
		}

		/// <summary>
		/// The number of Dispose calls.
		/// </summary>
		private int _disposeCount;

		/// <summary>
		/// The wrapped storage medium.
		/// </summary>
		private ComTypes.STGMEDIUM _stgMedium;
	}
}
