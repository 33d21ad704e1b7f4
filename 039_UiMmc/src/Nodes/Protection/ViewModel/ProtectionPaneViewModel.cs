/*
 * Drives a protection settings pane whose page list follows the deployed features. On each
 * ModelChanged event from the features model, the candidate pages are rebuilt in a fixed order:
 * mailbox antivirus, hub protection, then antivirus exclusions. Pages is replaced and its first
 * page selected only when the new list differs. Selecting a page presents it through
 * PagePresenter. The reset command passes the call to the reset command of whichever known page is
 * current.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Common;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Presenters;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel.Features;
using CommandSkeleton=Enterprise.Ui.Mmc.Presentation.Commands.CommandSkeleton;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public class ProtectionPaneViewModel : ViewModelBase
    {
        private IFeaturesViewModel _features;
        private object _currentPage;

        public ProtectionPaneViewModel(IViewPresenter pagePresenter,
            AntivirusExclusionSettingsViewModel antivirusExclusionSettingsViewModel,
            MailboxAntivirusProtectionViewModel mailboxAntivirusProtectionViewModel,
            HubProtectionViewModel hubProtectionViewModel,
            IFeaturesViewModel features)
        {
            AdvancedGuard.CheckValuesNotNull(new
                                                 {
                                                     pagePresenter,
                                                     antivirusExclusionSettingsViewModel,
                                                     mailboxAntivirusProtectionViewModel,
                                                     hubProtectionViewModel,
                                                     features
                                                 });

            PagePresenter = pagePresenter;
            AntivirusExclusionSettingsViewModel = antivirusExclusionSettingsViewModel;
            MailboxAntivirusProtectionViewModel = mailboxAntivirusProtectionViewModel;
            HubProtectionViewModel = hubProtectionViewModel;
            Pages = new ObservableCollection<object>();
            Features = features;
            // Pages start empty. The constructor never reads the features model, so pages appear
            // only after the first ModelChanged event.
            Features.ModelChanged += OnFeaturesChanged;
        }

        public IViewPresenter PagePresenter { get; set; }

        public AntivirusExclusionSettingsViewModel AntivirusExclusionSettingsViewModel { get; private set; }

        public MailboxAntivirusProtectionViewModel MailboxAntivirusProtectionViewModel { get; private set; }

        public HubProtectionViewModel HubProtectionViewModel { get; set; }

        public IFeaturesViewModel Features
        {
            get { return _features; }
            private set { _features = value; }
        }

        public ObservableCollection<object> Pages { get; private set; }

        public object CurrentPage
        {
            get { return _currentPage; }
            set
            {
                _currentPage = value;
                // Every page assigned is pushed to the presenter, so PagePresenter must be set
                // before CurrentPage is assigned; no page (null) is not presented.
                Guard.CheckNotNull(PagePresenter, "Page presentor is null!");
                if (_currentPage != null)
                    PagePresenter.Present(_currentPage);
                InvokePropertyChanged(() => CurrentPage);
            }
        }

        public ICommand ResetConfigurationForCurrentPageToDefaultValues
        {
            // A new command is built on each get. It resolves the current page when it executes,
            // not when it is fetched.
            get { return new CommandSkeleton(() => ActiveDefaultConfigurationResetterCommand.Execute(null)); }
        }

        private void OnFeaturesChanged()
        {
            var newPages = GetPagesFromComponentIds(Features);
            // An unchanged list, compared item by item in order, leaves Pages and CurrentPage as
            // they are. The chosen page therefore survives feature updates that change nothing.
            if (newPages.SequenceEqual(Pages)) return;
            Pages.ReplaceContentWithRange(newPages);
            // No page is current if no protection feature is deployed and the list comes out empty.
            CurrentPage = Pages.FirstOrDefault();
        }

        private ICommand ActiveDefaultConfigurationResetterCommand
        {
            get
            {
                // Pages are matched by reference against the three held view models; any other
                // object falls through to the throw.
                if (_currentPage == HubProtectionViewModel)
                    return HubProtectionViewModel.ResetConfigurationToDefaultValues;
                if (_currentPage == MailboxAntivirusProtectionViewModel)
                    return MailboxAntivirusProtectionViewModel.ResetConfigurationToDefaultValues;
                if (_currentPage == AntivirusExclusionSettingsViewModel)
                    return AntivirusExclusionSettingsViewModel.ResetConfigurationToDefaultValues;
                // This is also reached when no page is current, for example when executing the
                // reset after the page list came out empty.
                throw new ContractViolationException("unknown page");
            }
        }

        private IEnumerable<object> GetPagesFromComponentIds(IFeaturesViewModel features)
        {
            var result = new List<object>();
            // The order here sets the page order and the first page selected. With AntivirusVsapi
            // and Antispam deployed, Pages is mailbox then hub, and mailbox becomes current.
            if (features.IsFeatureDeployed(FeatureId.AntivirusVsapi))
            {
                result.Add(MailboxAntivirusProtectionViewModel);
            }
            // Either transport antivirus or antispam adds the single hub page, and it is added
            // only once when both are deployed.
            if (features.IsFeatureDeployed(FeatureId.AntivirusTransport) 
                || features.IsFeatureDeployed(FeatureId.Antispam))
            {
                result.Add(HubProtectionViewModel);
            }
            // The exclusion page depends only on the Antivirus feature, apart from the two checks
            // above.
            if (features.IsFeatureDeployed(FeatureId.Antivirus))
            {
                result.Add(AntivirusExclusionSettingsViewModel);
            }
            return result;
        }
    }
}
