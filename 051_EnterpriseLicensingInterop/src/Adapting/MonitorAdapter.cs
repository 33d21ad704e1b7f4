/*
 * Exposes the monitoring side of the licensing component: functionality checks, update permission,
 * status retrieval, and update-info calls. Reading `StatusInfo` takes an unmanaged status pointer,
 * copies it into a managed structure, converts it, and then releases the status block and its two
 * key blocks through the nested disposer.
 */
using System;
using System.Runtime.InteropServices;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using IL2O = Licensing2.Interop;

namespace Enterprise.Licensing.Interop.Adapting
{
	internal sealed class MonitorAdapter : ILicensingMonitor
	{
		private readonly IL2O.ILicensing2Monitor _implementation;

		public MonitorAdapter(IL2O.ILicensing2Monitor implementation)
		{
			this._implementation = Guard.GetNotNull(implementation, "implementation");
		}

		#region Implementation of ILicensingMonitor

		public bool IsFunctional()
		{
			// Only the value 1 counts as true; any other value, including other non-zero values,
			// gives false.
			return this._implementation.IsFunctional == 1;
		}

		public bool IsUpdateAllowed()
		{
			return this._implementation.IsUpdateAllowed == 1;
		}

		public StatusInfo StatusInfo
		{
			get
			{
				// The conversion runs inside the `using` block because it dereferences the key
				// pointers, and `Dispose` frees them.
				using (LicensingStatusDisposer licensingStatus = new LicensingStatusDisposer(this._implementation.GetStatusInfo()))
				{
					return Converters.LicensingStatus2StatusInfo(licensingStatus.Value);
				}
			}
		}

		public void SetUpdateInfo(LicensingUpdateInfo updateInfo)
		{
			this._implementation.SetUpdateInfo(updateInfo.Implementation);
		}

		public void Reload(LicensingUpdateInfo updateInfo)
		{
			this._implementation.Reload(updateInfo.Implementation);
		}

		#region Nested types

		/// <summary>
		/// Owns one unmanaged `LicensingStatus` block for the length of a `using` block. The
		/// structure is copied on construction, and the nested key blocks plus the outer block are
		/// freed on dispose.
		/// </summary>
		private sealed class LicensingStatusDisposer : IDisposable
		{
			private readonly IntPtr _licensingStatusPointer;

			public LicensingStatusDisposer(IntPtr licensingStatusPointer)
			{
				this._licensingStatusPointer = licensingStatusPointer;
				this.Value = (IL2O.LicensingStatus)Marshal.PtrToStructure(licensingStatusPointer,
				                                                          typeof (IL2O.LicensingStatus));
			}

			public IL2O.LicensingStatus Value { get; private set; }

			public void Dispose()
			{
				// The key pointers are read from the managed copy in `Value`, so they are freed
				// before the outer block is released.
				FreeLicensingStatus(this.Value);
				Free<IL2O.LicensingStatus>(this._licensingStatusPointer);
			}

			private static void FreeLicensingStatus(IL2O.LicensingStatus status)
			{
				Free<IL2O.LicensingCheckInfo>(status.activeKey);
				Free<IL2O.LicensingCheckInfo>(status.reservedKey);
			}

			/// <summary>
			/// Zero pointers are skipped, because either key may be absent. `DestroyStructure`
			/// releases memory owned by the structure's fields, and `FreeCoTaskMem` then frees the
			/// block itself.
			/// </summary>
			private static void Free<T>(IntPtr pointer)
			{
				if (pointer == IntPtr.Zero)
					return;
				Marshal.DestroyStructure(pointer, typeof (T));
				Marshal.FreeCoTaskMem(pointer);
			}
		}

		#endregion

		#endregion
	}
}
