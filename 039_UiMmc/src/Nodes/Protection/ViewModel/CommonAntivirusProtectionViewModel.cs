using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Antivirus;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    /// <summary>
    /// Provides hosting for child controls for antivirus protection policy editing.
    /// When change a child's control data context it duplicates it in ConfigurationsSetAware<CommonAntivirusProtectionViewModel>
    /// in ConfigurationSetViewModelBase<CommonAntivirusProtectionViewModel> descendants.
    /// </summary>
    public abstract class CommonAntivirusProtectionViewModel : ViewModelBase
    {
        private IAntivirusGeneralSettings _generalSettings;
        private IAntivirusActionSettings _actionSettings;

        /// <summary>
        /// Gets or sets general antivirus settings' container.
        /// It is use to place antivirus enabling toggler. Dependent Antispam ViewModel may becomes TurnedOn or/and TurnedOff.
        /// </summary>
        public IAntivirusGeneralSettings GeneralSettings
        {
            get
            {
                return _generalSettings;
            }
            set
            {
                // Raises change notifications for all properties on every assignment, even when
                // the same object is set again.
                _generalSettings = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// Sets protection settings, governing actions antivirus ought to perform in each situation (one of which virus protection rule).
        /// </summary>
        public IAntivirusActionSettings ActionSettings
        {
            set
            {
                // Null is rejected because CopySavingRequired and every rule read from the action
                // settings.
                Guard.CheckNotNull(value, "new ActionSettings value");

                if (value == _actionSettings)
                {
                    return;
                }

                _actionSettings = value;
                // The rules are created once in the constructor and only have their source
                // repointed here, so bindings to the Rules collection stay valid.
                foreach (var rule in Rules)
                {
                    rule.UpdatePropertySource(value);
                }
                
                // Only CopySavingRequired is notified; rule view models update themselves through
                // UpdatePropertySource.
                InvokePropertyChanged(() => CopySavingRequired);
            }
        }

        /// <summary>
        /// Gets the rule view models collection. Populated with setter.
        /// </summary>
        public IEnumerable<ISubsetPropertyBasedModel<IAntivirusActionSettings>> Rules { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether copy should be sent to backup.
        /// </summary>
        /// <value><c>true</c> if  copy should be sent to backup; otherwise, <c>false</c>.</value>
        public bool CopySavingRequired
        {
            get
            {
                // ActionSettings must be set before this is read, otherwise _actionSettings is
                // null.
                return _actionSettings.SaveOriginalCopyToBackup;
            }
            set
            {
                if (value == _actionSettings.SaveOriginalCopyToBackup)
                {
                    return;
                }

                _actionSettings.SaveOriginalCopyToBackup = value;
                InvokePropertyChanged(() => CopySavingRequired);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether virus protection should be turned on.
        /// </summary>
        public abstract bool VirusProtectionTurnedOn { get; set; }

        /// <summary>
        /// Gets or sets the help topic id. Updated by setter. Will never be empty (blank) or null.
        /// </summary>
        public string HelpTopicId { get; set; }

        /// <summary>
        /// Gets the resource provider.
        /// </summary>
        protected IResourceProvider ResourceProvider { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommonAntivirusProtectionViewModel"/> class.
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        protected CommonAntivirusProtectionViewModel(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);
            ResourceProvider = resourceProvider;

            // Fixed order: infected, protected, corrupted. Infected objects use the full
            // AntivirusAction set; the other two use the restricted set.
            Rules = new ISubsetPropertyBasedModel<IAntivirusActionSettings>[]
                            {
                                new ObjectProcessingRuleViewModel<AntivirusAction>(
                                    ResourceProvider.GetString_AvSettings_Threat(), 
                                    subset => subset.Infected, ResourceProvider),
                                new ObjectProcessingRuleViewModel<AntivirusRestrictedAction>(
                                    ResourceProvider.GetString_AvSettings_Protected(), 
                                    subset => subset.Protected, ResourceProvider),
                                new ObjectProcessingRuleViewModel<AntivirusRestrictedAction>(
                                    ResourceProvider.GetString_AvSettings_Corrupted(), 
                                    subset => subset.Corrupted, ResourceProvider)
                            };
        }
    }
}
