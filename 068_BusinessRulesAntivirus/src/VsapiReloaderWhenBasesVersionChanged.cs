using Enterprise.Configuration.Subsets.Antivirus;
using Microsoft.Win32;

namespace BusinessRules.Antivirus
{
	/// <summary>
	/// When the version of the antivirus bases changes (the persisted VSAPI version settings are
	/// set anew), asks the Exchange store to reload its virus scanner, which then takes the new
	/// version and scans its items again.
	/// </summary>
	public class VsapiReloaderWhenBasesVersionChanged
	{
		private const string VirusScanKeyName = @"System\CurrentControlSet\Services\MSExchangeIS\VirusScan";
		private const string ReloadNowValueName = "ReloadNow";

		private IVsapiVersionSettings _vsapiVersionSettings;

		public IVsapiVersionSettings VsapiVersionSettings
		{
			get { return _vsapiVersionSettings; }
			set
			{
				// The first value is the version the store already has.
				var versionChanged = _vsapiVersionSettings != null && value != null && _vsapiVersionSettings.Version != value.Version;
				_vsapiVersionSettings = value;
				if (versionChanged)
				{
					using (var virusScanKey = Registry.LocalMachine.CreateSubKey(VirusScanKeyName))
					{
						virusScanKey.SetValue(ReloadNowValueName, 1, RegistryValueKind.DWord);
					}
				}
			}
		}
	}
}
