/*
 * Exposes proxy server and proxy authentication settings to a view. Port and address are
 * sub-view-models bound to the current IProxySettings. Assigning Settings or
 * ProxyAuthenticationSettings goes through OnModelChanged, which re-points those sub-view-models
 * at the settings and raises change notifications for all properties. The user name can be chosen
 * through a requester callback, and the password arrives through a command. Getters dereference
 * the stored settings, so both models must be assigned before their dependent properties are read.
 */
using Enterprise.Common;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Proxy
{
  public class ProxySettingViewModel : ViewModelBase
  {
    public ProxySettingViewModel(IValidator validator, IUserNameRequester userNameRequester)
    {
      Guard.CheckNotNull(userNameRequester, "userNameRequester");
      ProxyServerPort = new SubsetRangedIntValueViewModel<IProxySettings>(settings => settings.ProxyPort);
      ProxyServerAddress = new SubsetStringItemViewModel<IProxySettings>(settings => settings.ProxyAddress, validator);
      // The requester receives a callback that assigns through ProxyServerUserName. The chosen
      // name is therefore written into the authentication settings and a notification is raised.
      ShowChooseUserDialog = new CommandSkeleton(() => userNameRequester.RequestUserName(name => ProxyServerUserName = name));
    }

    public IProxySettings Settings
    {
      get
      {
        return _settings;
      }
      set
      {
        _settings = value;
        OnModelChanged();
      }
    }

    public IProxyAuthenticationSettings ProxyAuthenticationSettings
    {
      get
      {
        return _authenticationSettings;
      }
      set
      {
        _authenticationSettings = value;
        // This also re-points port and address at the current _settings and notifies every
        // property, even though only the authentication model changed.
        OnModelChanged();
      }
    }

    public System.Windows.Input.ICommand ShowChooseUserDialog
    {
      get;
      private set;
    }

    public SubsetStringItemViewModel<IProxySettings> ProxyServerAddress
    {
      get;
      private set;
    }

    public SubsetRangedIntValueViewModel<IProxySettings> ProxyServerPort
    {
      get;
      private set;
    }

    public bool UseProxyServerAuthentication
    {
      get
      {
        // Reads straight from _settings, so this throws if Settings has not been assigned yet.
        return _settings.UseProxyAuthentification;
      }
      set
      {
        _settings.UseProxyAuthentification = value;
        InvokePropertyChanged(() => UseProxyServerAuthentication);
      }
    }

    public string ProxyServerUserName
    {
      get
      {
        // Reads straight from the authentication settings, so ProxyAuthenticationSettings must be
        // assigned first.
        return ProxyAuthenticationSettings.Login;
      }
      set
      {
        ProxyAuthenticationSettings.Login = value;
        InvokePropertyChanged(() => ProxyServerUserName);
      }
    }

    public System.Windows.Input.ICommand ProxyServerUserPasswordChanged
    {
      get
      {
        // Each read returns a new command. Its string parameter is the new password, which is
        // written into the authentication settings without any change notification.
        return new CommandSkeleton<string>((newPassword) => ProxyAuthenticationSettings.Password = newPassword);
      }
    }

    protected void OnModelChanged()
    {
      // The port and address sources are updated before OnPropertiesChanged, so bindings that
      // re-read on the notification see the new model.
      ProxyServerPort.UpdatePropertySource(_settings);
      ProxyServerAddress.UpdatePropertySource(_settings);
      OnPropertiesChanged();
    }

    private IProxySettings _settings;
    private IProxyAuthenticationSettings _authenticationSettings;
  }
}
