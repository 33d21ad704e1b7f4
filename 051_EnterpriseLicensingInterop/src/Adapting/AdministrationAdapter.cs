/*
 * Exposes the licensing administration operations on top of an `ILicensing2Admin` object. Key data
 * arrives as a `Stream` and is converted to a byte array before each call. The result of each call
 * is mapped to a `LicenseOperationResult`.
 */
using System.IO;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using IL2O = Licensing2.Interop;

namespace Enterprise.Licensing.Interop.Adapting
{
	internal sealed class AdministrationAdapter : ILicensingAdministration
	{
		/// <summary>
		/// The underlying administration object; every member forwards to it.
		/// </summary>
		private readonly IL2O.ILicensing2Admin _implementation;

		public AdministrationAdapter(IL2O.ILicensing2Admin implementation)
		{
			this._implementation = Guard.GetNotNull(implementation, "implementation");
		}

		#region Implementation of ILicensingAdministration

		LicenseOperationResult ILicensingAdministration.ReplaceActiveKey(Stream data)
		{
			// The stream is turned into a byte array before the call, so the key data is handed
			// over as one buffer.
			return Utilities.Licensing2LicenseOperationResult(this._implementation.ReplaceActiveKey(Utilities.GetBytesFromStream(data)));
		}

		LicenseOperationResult ILicensingAdministration.AppendKey(Stream data)
		{
			return Utilities.Licensing2LicenseOperationResult(this._implementation.AppendKey(Utilities.GetBytesFromStream(data)));
		}

		public void RemoveKeys()
		{
			this._implementation.RemoveKeys();
		}

		public void RemoveReservedKey()
		{
			this._implementation.RemoveReservedKey();
		}

		#endregion
	}
}
