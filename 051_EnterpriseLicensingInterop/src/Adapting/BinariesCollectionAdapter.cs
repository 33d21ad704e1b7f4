/*
 * Presents an `ILicensing2Binaries` collection of byte images as `ILicensingBinaries`, turning
 * streams into byte arrays on the way in and byte arrays into `MemoryStream`s on the way out.
 */
using System.IO;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using IL2O = Licensing2.Interop;

namespace Enterprise.Licensing.Interop.Adapting
{
	internal sealed class BinariesCollectionAdapter : ILicensingBinaries
	{
		private readonly IL2O.ILicensing2Binaries _implementation;

		public BinariesCollectionAdapter(IL2O.ILicensing2Binaries implementation)
		{
			this._implementation = Guard.GetNotNull(implementation, "implementation");
		}

		#region Implementation of ILicensingBinaries

		public void Clear()
		{
			this._implementation.Clear();
		}

		public void AddImage(Stream data)
		{
			this._implementation.AddImage(Utilities.GetBytesFromStream(data));
		}

		public int Count
		{
			// `GetCount` yields an unsigned value, which is cast to `int` here.
			get { return (int)this._implementation.GetCount(); }
		}

		public Stream this[int index]
		{
			// The index is cast to `uint`, so -1 arrives as 4294967295. Each access wraps the
			// returned bytes in a new `MemoryStream`.
			get { return new MemoryStream(this._implementation.GetImage((uint)index)); }
		}

		#endregion
	}
}
