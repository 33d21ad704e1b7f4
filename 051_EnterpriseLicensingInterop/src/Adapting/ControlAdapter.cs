/*
 * Wraps an `ILicensing2Ctrl` object and also acts as its notification sink. `Init` wraps the
 * caller's stream in a `StreamToStorageAdapter`, passes it with the update info to the underlying
 * control, then registers this instance as the sink. After that, each callback from the control is
 * re-raised as the matching .NET event, with status data converted through `Converters`. Events
 * can therefore only fire after `Init` has registered the sink.
 */
using System;
using System.IO;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using IL2O = Licensing2.Interop;

namespace Enterprise.Licensing.Interop.Adapting
{
	internal sealed class ControlAdapter : ILicensingControl, IL2O.ILicensing2Events
	{
		private readonly IL2O.ILicensing2Ctrl _implementation;
		/// <summary>
		/// Keeps the storage wrapper referenced for as long as this adapter lives, because it is
		/// handed to the underlying control in `Init`.
		/// </summary>
		private StreamToStorageAdapter _storage;

		public ControlAdapter(IL2O.ILicensing2Ctrl implementation)
		{
			this._implementation = Guard.GetNotNull(implementation, "implementation");
		}

		#region Implementation of ILicensingControl

		public void Init(Stream storage, LicensingUpdateInfo licensingUpdateInfo, string applicationInfo)
		{
			// The wrapper is built first, because the underlying `Init` takes it as its storage
			// argument.
			this._storage = new StreamToStorageAdapter(storage);
			this._implementation.Init(this._storage, applicationInfo, licensingUpdateInfo.Implementation);
			// Registration comes after `Init`, so callbacks reach the events below only once
			// initialisation has been requested.
			this._implementation.SetNotificationSink(this);
		}

		public void Shutdown()
		{
			this._implementation.Shutdown();
		}

		/// <summary>
		/// Each event starts with `Actions.DoNothing` attached, so the raise calls in the callbacks
		/// invoke the delegate directly with no null check.
		/// </summary>
		public event EventHandler<StatusChangeEventArgs> LicensingStatusChange = Actions.DoNothing;
		public event EventHandler ValidLicenseExpired = Actions.DoNothing;
		public event EventHandler ValidLicenseJustBeforeExpired = Actions.DoNothing;
		public event EventHandler<DataEventArgs<uint>> ValidLicenseAboutExpiration = Actions.DoNothing;

		public event EventHandler TrialExpired = Actions.DoNothing;
		public event EventHandler TrialJustBeforeExpired = Actions.DoNothing;
		public event EventHandler<DataEventArgs<uint>> TrialAboutExpiration = Actions.DoNothing;

		public event EventHandler LicenseExpired = Actions.DoNothing;
		public event EventHandler LicenseJustBeforeExpired = Actions.DoNothing;
		public event EventHandler<DataEventArgs<uint>> LicenseAboutExpiration = Actions.DoNothing;

		#endregion

		#region Implementation of ILicensing2Events

		/// <summary>
		/// The status arrives by `ref` as a native structure. It is converted to a `StatusInfo`
		/// (including unmarshalling its key pointers) before the event is raised, and the old
		/// functionality level is passed through unchanged.
		/// </summary>
		void IL2O.ILicensing2Events.OnLicensingStatusChange(
			ref IL2O.LicensingStatus newStatus, IL2O.LicensingFunctionalityLevel oldFuncLevel)
		{
			this.LicensingStatusChange(this, new StatusChangeEventArgs(
				Converters.LicensingStatus2StatusInfo(newStatus), oldFuncLevel));
		}

		void IL2O.ILicensing2Events.OnValidLicenseExpired()
		{
			this.ValidLicenseExpired(this, new EventArgs());
		}

		void IL2O.ILicensing2Events.OnValidLicenseJustBeforeExpired()
		{
			this.ValidLicenseJustBeforeExpired(this, new EventArgs());
		}

		/// <summary>
		/// The day count from the control is passed through as the event payload; for example, 5
		/// arrives as `DataEventArgs&lt;uint&gt;` with value 5.
		/// </summary>
		void IL2O.ILicensing2Events.OnValidLicenseAboutExpiration(uint daysToGo)
		{
			this.ValidLicenseAboutExpiration(this, new DataEventArgs<uint>(daysToGo));
		}

		void IL2O.ILicensing2Events.OnTrialExpired()
		{
			this.TrialExpired(this, new EventArgs());
		}

		void IL2O.ILicensing2Events.OnTrialJustBeforeExpired()
		{
			this.TrialJustBeforeExpired(this, new EventArgs());
		}

		void IL2O.ILicensing2Events.OnTrialAboutExpiration(uint daysToGo)
		{
			this.TrialAboutExpiration(this, new DataEventArgs<uint>(daysToGo));
		}

		void IL2O.ILicensing2Events.OnLicenseExpired()
		{
			this.LicenseExpired(this, new EventArgs());
		}

		void IL2O.ILicensing2Events.OnLicenseJustBeforeExpired()
		{
			this.LicenseJustBeforeExpired(this, new EventArgs());
		}

		void IL2O.ILicensing2Events.OnLicenseAboutExpiration(uint daysToGo)
		{
			this.LicenseAboutExpiration(this, new DataEventArgs<uint>(daysToGo));
		}

		#endregion
	}
}
