using System.Runtime.InteropServices;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Configuration;
using Enterprise.Licensing.Interop;
using Enterprise.Licensing.LicensingStatus;

namespace Enterprise.Licensing
{
	/// <summary>
	///	 This is facade class, which provides access to all subsystems of licensing.
	/// </summary>
	public interface ILicensingFacade
	{
		ILicensingProvider GetLicensingProvider();
		ILicensingKeyDataProvider GetLicensingKeyDataProvider();
        ILicensingStatusProvider GetLicensingStatusProvider();
		ILicensingStatusRefresher GetLicensingStatusRefresher();
        ILicensingReloader GetLicensingReloader();
	}

	/// <summary>
	///   Interface for initiating. reloading of licensing data.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("47A0D3BC-96D2-4304-9DD8-3B547AFD2B7A")]
	[ComVisible(true)]
	public interface ILicensingReloader
	{
		void ReloadLicensing();
	}
}
