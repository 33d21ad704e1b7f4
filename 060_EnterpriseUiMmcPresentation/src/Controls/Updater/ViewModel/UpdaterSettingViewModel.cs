/*
 * Extends the proxy settings view model with an updater connection settings object. Assigning
 * UpdaterConnectionSettings repoints the ConnectionTimeout child view model at the new object,
 * while UseProxyServer reads and writes UseProxy on that object directly.
 * UpdaterConnectionSettings must therefore be set before UseProxyServer is used.
 */
using System.Linq.Expressions;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.Controls.Proxy;
using Enterprise.Ui.Mmc.Presentation.ViewModel;



namespace Enterprise.Ui.Mmc.Presentation.Controls.Updater.ViewModel
{
  public class UpdaterSettingViewModel : ProxySettingViewModel
  {
    #region Construction

    public UpdaterSettingViewModel(IValidator validator, IUserNameRequester userNameRequester)
      : base(validator, userNameRequester)
    {
      // The timeout child takes its Minimum and Maximum from any IntRangeValidatorAttribute on the
      // ConnectionTimeout property.
      ConnectionTimeout =
        new SubsetRangedIntValueViewModel<IUpdaterConnectionSettingsSubset2>(settings => settings.ConnectionTimeout);
    }

    #endregion


    #region Properties

    public IUpdaterConnectionSettingsSubset2 UpdaterConnectionSettings
    {
      get
      {
        return _updaterConnectionSettings;
      }
      set
      {
        _updaterConnectionSettings = value;

        // Without this repointing, the timeout child would keep editing the previous settings
        // object.
        ConnectionTimeout.UpdatePropertySource(_updaterConnectionSettings);
      }
    }


    public virtual bool UseProxyServer 
    {
      get
      {
        return _updaterConnectionSettings.UseProxy;
      }
      set
      {
        _updaterConnectionSettings.UseProxy = value;

        InvokePropertyChanged(() => UseProxyServer);
        // ProxyServerAddress is announced too, so bindings on it re-read after the toggle.
        InvokePropertyChanged(() => ProxyServerAddress);
      }
    }


    public SubsetRangedIntValueViewModel<IUpdaterConnectionSettingsSubset2> ConnectionTimeout { get; set; }

    #endregion


    #region Private Fields and Constants

    private IUpdaterConnectionSettingsSubset2 _updaterConnectionSettings;

    #endregion
  }
}
