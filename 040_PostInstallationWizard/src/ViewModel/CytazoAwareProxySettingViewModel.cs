using System.Linq.Expressions;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.Presentation.Controls.Updater.ViewModel;
using Enterprise.Ui.Mmc.InputServices;

namespace PostInstallationWizard.ViewModel
{
    /// <summary>
    /// Модель параметров CytazoAware-прокси.
    /// </summary>
    public sealed class CytazoAwareProxySettingViewModel : UpdaterSettingViewModel
    {
        /// <summary>
        /// The getter below reads this without a null check, so it must be set before
        /// UseProxyServer is read or written.
        /// </summary>
        private ICytazoConnectionSettings _cytazoConnectionSettings;

        /// <summary>
        /// Создать экземпляр класса CytazoAwareProxySettingViewModel.
        /// </summary>
        public CytazoAwareProxySettingViewModel(IValidator validator, IUserNameRequester userNameRequester) : base(validator, userNameRequester)
        { }

        /// <summary>
        /// Параметры Cytazo.
        /// </summary>
        public ICytazoConnectionSettings CytazoConnectionSettings
        {
            get
            {
                return _cytazoConnectionSettings;
            }
            set
            {
                _cytazoConnectionSettings = value;
                // UseProxyServer is raised here because its getter depends on the new CYTAZO
                // settings.
                InvokePropertyChanged(() => UseProxyServer);
            }
        }

        public override bool UseProxyServer
        {
            get
            {
                // True only when both the updater and CYTAZO settings use a proxy.
                return base.UseProxyServer && CytazoConnectionSettings.UseProxy;
            }
            set
            {
                // The setter writes both sources, so the getter's AND reads back the value that
                // was just set.
                _cytazoConnectionSettings.UseProxy = value;
                base.UseProxyServer = value;
            }
        }

    }
}
