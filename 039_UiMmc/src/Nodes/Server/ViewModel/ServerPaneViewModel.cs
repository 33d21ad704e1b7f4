/*
 * Supplies the server pane with installation, licensing and component information. Callers push
 * data in through the write-only ServerInformationSubset and ProductFolderSubset setters and
 * assign LincensingProvider. LoadCommand then fetches the licensing status. Each of these calls
 * OnPropertiesChanged so bindings re-read the computed getters. Those getters depend on that
 * state: the license descriptions and ExpirationDate read the status fetched by LoadCommand,
 * DataFolderPath needs both subsets, and InstalledComponentNames needs Features and a filled
 * FeatureLocalizationMap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.DeploymentInformation;
using Enterprise.Configuration.Subsets.Subsets;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel.Features;

namespace Ui.Mmc.Nodes.Server.ViewModel
{
    public class ServerPaneViewModel : ViewModelBase
    {
        private string _dataFolderRelativePath;
        private LicensingStatusInfo _licensingStatusInfo;
        private readonly IResourceProvider _resourceProvider;

        public ServerPaneViewModel(IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(resourceProvider);

            _resourceProvider = resourceProvider;

            FeatureLocalizationMap = new Dictionary<string, string>();

            LoadCommand = new CommandSkeleton(() =>
                                                  {
                                                      // LincensingProvider must be assigned before the
                                                      // command executes; the fetched status replaces any
                                                      // earlier one.
                                                      _licensingStatusInfo = LincensingProvider.GetLicensingStatusInfo();
                                                      OnPropertiesChanged();
                                                  });
        }

        public IServerInformationSubset ServerInformationSubset
        {
            set
            {
                // Version and InstallationPath come from the same subset. The single
                // OnPropertiesChanged call afterwards covers both, and also DataFolderPath, which
                // depends on InstallationPath.
                Version = Guard.GetNotNull(value, "value").Version;
                InstallationPath = Guard.GetNotNull(value, "value").InstallationPath;
                OnPropertiesChanged();
            }
        }

        public ILicensingProvider LincensingProvider { private get; set; }
        public ICommand LoadCommand { get; private set; }

        public FeaturesViewModel Features { get; set; }

        public IProductFolders ProductFolderSubset
        {
            set
            {
                _dataFolderRelativePath = Guard.GetNotNull(value, "value").DataFolderPath;
                OnPropertiesChanged();
            }
        }

        public string InstallationPath { get; private set; }
        public string ServerName { get; set; }
        public string Version { get; private set; }

        public string FunctionalityLevelDescription
        {
            get { return EnumValueLocalizer.GetLocalizedValue(_licensingStatusInfo.FunctionalityLevel, _resourceProvider); }
        }

        public string InvalidityReasonDescription
        {
            get { return EnumValueLocalizer.GetLocalizedValue(_licensingStatusInfo.InvalidityReason, _resourceProvider); }
        }

        public string ExpirationDate
        {
            get
            {
                // A key that does not exist contributes no date, and the later of the remaining
                // dates is shown. For example, an active key expiring on the 1st and an additional
                // key expiring on the 15th give the 15th. With no existing key, the localized
                // empty-date text is returned instead.
                DateTime? activeKeyExpirationDateTime = GetLicenseExpirationDate(_licensingStatusInfo.ActiveKey);
                DateTime? additionalKeyExpirationDateTime = GetLicenseExpirationDate(_licensingStatusInfo.AdditionalKey);
                DateTime? latestLicenseExpirationDate = GetMaxDate(activeKeyExpirationDateTime, additionalKeyExpirationDateTime);
                if (latestLicenseExpirationDate == null)
                {
                    return _resourceProvider.GetString_Licensing_EmptyExpirationDate();
                }
                DateTime licenseExpirationDate = latestLicenseExpirationDate.Value;
                // Formatted with the current culture's short date pattern.
                return licenseExpirationDate.ToShortDateString();
            }
        }

        public IDictionary<string, string> FeatureLocalizationMap { get; private set; }

        public IEnumerable<string> InstalledComponentNames
        {
            get
            {
                // Component ids without an entry in FeatureLocalizationMap are dropped. The
                // localized names are sorted and duplicates removed, so two ids mapped to the same
                // name appear once.
                return
                    Features.Model.Components.Select(componentInformation => componentInformation.ComponentId).
                        Where(componentId => FeatureLocalizationMap.ContainsKey(componentId)).Select(
                            componentId => FeatureLocalizationMap[componentId]).OrderBy(entry => entry).Distinct();
            }
        }

        public string DataFolderPath
        {
            get
            {
                // A relative data folder path is resolved against InstallationPath and normalized.
                // If the data folder path is already rooted, Path.Combine returns it unchanged.
                return Path.GetFullPath(Path.Combine(InstallationPath, _dataFolderRelativePath));
            }
        }

        private static DateTime? GetLicenseExpirationDate(LicenseKeyInfo licenseKeyInfo)
        {
            if (!licenseKeyInfo.IsExists)
            {
                return null;
            }
            return licenseKeyInfo.LicenseExpirationDate;
        }

        private static DateTime? GetMaxDate(DateTime? firstValue, DateTime? secondValue)
        {
            if (firstValue == null)
            {
                return secondValue;
            }
            if (secondValue == null)
            {
                return firstValue;
            }
            // When both dates are equal, the second value is returned; it is the same instant
            // either way.
            return firstValue.Value > secondValue.Value ? firstValue : secondValue;
        }
    }
}
