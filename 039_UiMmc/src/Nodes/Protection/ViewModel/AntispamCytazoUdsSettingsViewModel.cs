/*
 * Exposes the cloud and urgent detection system switches, their timeouts and the agreement
 * acceptance from a shared antispam subsets container. The boolean properties go through the
 * container's current subsets on every access, so they need no rebinding. The two timeout view
 * models hold their own source and are moved to the new advanced settings whenever the container
 * raises its agreement or advanced-settings change event. The agreement dialog is used only as the
 * action of the ShowCytazoAgreement command.
 */
using System.Linq.Expressions;
using System.Windows.Input;
using Configuration.SecurityForExchange.Antispam;
using Configuration.SecurityForExchange.Antispam.BusinessRules;
using Enterprise.Common;
using Ui.Mmc.Dialogs.CytazoAgreement;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public class AntispamCytazoUdsSettingsViewModel : ViewModelBase
    {
        #region Class constants and attributes

        private readonly AntispamSubsetsContainer _subsetsContainer;

        #endregion

        #region Constructors and destructor

        public AntispamCytazoUdsSettingsViewModel(
            ICytazoAgreementDialog cytazoAgreementDialog, 
            AntispamSubsetsContainer antispamSubsetsContainer)
        {
            AdvancedGuard.CheckValuesNotNull(cytazoAgreementDialog, antispamSubsetsContainer);

            _subsetsContainer = antispamSubsetsContainer;

            SubscribeToSubsetChanges();

            // No source object is passed here; OnModelChanged supplies it through
            // UpdatePropertySource.
            UrgentDetectionSystemTimeout =
                new SubsetRangedIntValueViewModel<IAntispamAdvancedSettings>(
                    settings => settings.UrgentDetectionSystemTimeout);
            CloudTimeout =
               new SubsetRangedIntValueViewModel<IAntispamAdvancedSettings>(
                   settings => settings.CloudTimeout);

            ShowCytazoAgreement = new CommandSkeleton(cytazoAgreementDialog.ShowCytazoAgreement);
        }
        #endregion

        #region Public properties
        public ICommand ShowCytazoAgreement { get; private set; }

        public SubsetRangedIntValueViewModel<IAntispamAdvancedSettings> CloudTimeout { get; private set; }
        public SubsetRangedIntValueViewModel<IAntispamAdvancedSettings> UrgentDetectionSystemTimeout { get; private set; }

        /// <summary>
        /// Each setter writes to the container's current subset and then raises its own change
        /// notification.
        /// </summary>
        public bool UseCloud
        {
            get
            {
                return _subsetsContainer.AntispamAdvancedSettings.UseCloud;
            }
            set
            {
                _subsetsContainer.AntispamAdvancedSettings.UseCloud = value;
                InvokePropertyChanged(() => UseCloud);
            }
        }

        public bool UseUrgentDetectionSystem
        {
            get
            {
                return _subsetsContainer.AntispamAdvancedSettings.UseUrgentDetectionSystem;
            }
            set
            {
                _subsetsContainer.AntispamAdvancedSettings.UseUrgentDetectionSystem = value;
                InvokePropertyChanged(() => UseUrgentDetectionSystem);
            }
        }

        public bool IsCytazoAgreementAccepted
        {
            get
            {
                return _subsetsContainer.CytazoAgreement.IsCytazoAgreementAccepted;
            }
            set
            {
                _subsetsContainer.CytazoAgreement.IsCytazoAgreementAccepted = value;
                InvokePropertyChanged(() => IsCytazoAgreementAccepted);
            }
        }
        #endregion

        private void SubscribeToSubsetChanges()
        {
            _subsetsContainer.CytazoAgreementChanged += OnModelChanged;
            _subsetsContainer.AntispamAdvancedSettingsChanged += OnModelChanged;
        }

        /// <summary>
        /// Either event moves both timeouts to AntispamAdvancedSettings, even when only the
        /// agreement changed, and then calls OnPropertiesChanged so bindings can refresh.
        /// </summary>
        private void OnModelChanged()
        {
            foreach (var prop in new[] { CloudTimeout, UrgentDetectionSystemTimeout })
            {
                prop.UpdatePropertySource(_subsetsContainer.AntispamAdvancedSettings);
            }

            OnPropertiesChanged();
        }
    }
}
