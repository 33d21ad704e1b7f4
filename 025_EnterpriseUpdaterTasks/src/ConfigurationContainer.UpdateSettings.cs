using Updater;

namespace Enterprise.Updater.Tasks
{
	public abstract partial class ConfigurationContainer<TTaskSettings>
	{
		/// <summary>
		/// The task's own source is listed whatever the policy; the default sources usage tells the
		/// updater whether to take it. The connection, proxy and proxy authentication subsets must
		/// be set.
		/// </summary>
		private UpdateSettings CreateUpdateSettings()
		{
			return new UpdateSettings
				{
					Sources = new[] { TaskSubset.UserSpecifiedSource },
					DefaultSourcesUsage = GetDefaultSourcesUsage(TaskSubset),
					ConnectionTimeout = ConnectionSettings.ConnectionTimeout,
					UseProxy = ConnectionSettings.UseProxy,
					ProxyAddress = ProxySettings.ProxyAddress,
					ProxyPort = ProxySettings.ProxyPort,
					BypassProxyForLocalAddresses = ProxySettings.BypassProxyForLocalAdresses,
					UseProxyAuthentication = ProxySettings.UseProxyAuthentification,
					ProxyLogin = ProxyAuthenticationSettings.Login,
					ProxyPassword = ProxyAuthenticationSettings.Password,
				};
		}
	}
}
