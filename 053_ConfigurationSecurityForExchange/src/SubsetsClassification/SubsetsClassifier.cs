/*
 * Sorts configuration subset types into two fixed static tables, built once when the class is
 * first used. The first maps each ConfigurationArea flag to the subset types exported for that
 * area. The second lists subset types that are never exported. GetClassifiedSubsets picks exported
 * types by a bitwise match on the area flags. GetAllSubsets joins every exported type with the
 * non-exported list, so a registration test can check that each subset is classified.
 * GetSharedSubsets keeps only the types from both tables that carry ClusterStoredAttribute. No
 * method writes to either table, so the results depend only on the table contents and the
 * argument.
 */
namespace Configuration.SecurityForExchange.SubsetsClassification
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Configuration.SecurityForExchange.Antispam.BusinessRules;
    using Configuration.SecurityForExchange.Antispam.Engine;
    using Configuration.SecurityForExchange.Antivirus;
    using Configuration.SecurityForExchange.ExchangeAuthentication;
    using Configuration.SecurityForExchange.ExchangeWebServices;
    using Configuration.SecurityForExchange.Notifications;
    using Configuration.SecurityForExchange.Statistics;
    using Configuration.SecurityForExchange.Updates;
    using Enterprise.Common;
    using Enterprise.Common.Collections;
    using Enterprise.Common.Funcky;
    using Enterprise.Common.Helpers;
    using Enterprise.Common.Helpers.FlaggedEnum;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Backup;
    using Enterprise.Configuration.Subsets.DeploymentInformation;
    using Enterprise.Configuration.Subsets.EmailSendingSettings;
    using Enterprise.Configuration.Subsets.Licensing;
    using Enterprise.Configuration.Subsets.Logging;
    using Enterprise.Configuration.Subsets.Miscellaneous;
    using Enterprise.Configuration.Subsets.Subsets;
    using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
    using Enterprise.Configuration.Subsets.Ui.Mmc.Presentation;
    using Enterprise.Configuration.Subsets.Updates;
    using Enterprise.Configuration.Subsets.Updates.Obsolete;

    /// <summary>
    /// Classifies subset 
    /// </summary>
    public static class SubsetsClassifier
    {
        /// <summary>
        /// Features dictionary linking enumerated configuration feature flags and corresponding subsets.
        /// </summary>
        private static readonly Dictionary<ConfigurationArea, IEnumerable<Type>> ExportedSubsets = new Dictionary
            <ConfigurationArea, IEnumerable<Type>>
                                                                                                                {
                                                                                                                    {
                                                                                                                        ConfigurationArea
                                                                                                                            .
                                                                                                                            AntivirusProtectionExclusions,
                                                                                                                        new[]
                                                                                                                            {
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntivirusExclusionSettings3
                                                                                                                                    )
                                                                                                                            }
                                                                                                                        },
                                                                                                                    {
                                                                                                                        ConfigurationArea
                                                                                                                            .
                                                                                                                            HubProtection,
                                                                                                                        new[]
                                                                                                                            {
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    ITransportAntivirusActionSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    ITransportAntivirusGeneralSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamActionSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamAdvancedSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamGeneralSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamPerformanceSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamDatabaseCompilerSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamDnsBlacklistSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamEmailBlacklistSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamEmailWhitelistSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamIpBlacklistSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamIpWhitelistSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamSpamUrlRealtimeBlocklistSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamUserScanExclusions3
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    ICytazoConnectionSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    ICytazoClientSettingsSubset
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (IMoebiusSettings)
                                                                                                                            }
                                                                                                                        },
                                                                                                                    {
                                                                                                                        ConfigurationArea
                                                                                                                            .
                                                                                                                            MailboxProtection,
                                                                                                                        new[]
                                                                                                                            {
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IMailboxAntivirusActionSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IMailboxAntivirusGeneralSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    Configuration.
                                                                                                                                    SecurityForExchange
                                                                                                                                    .ExchangeServer.
                                                                                                                                    IGlobalExchangeStoreStates
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    Configuration.
                                                                                                                                    SecurityForExchange
                                                                                                                                    .Antivirus.
                                                                                                                                    IVsapiBackgroundScanningLowerAgeLimitSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    Configuration.
                                                                                                                                    SecurityForExchange
                                                                                                                                    .Antivirus.
                                                                                                                                    IVsapiBackgroundScanningScheduleSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    Configuration.
                                                                                                                                    SecurityForExchange
                                                                                                                                    .Antivirus.
                                                                                                                                    IVsapiScanningSettings
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    Configuration.
                                                                                                                                    SecurityForExchange
                                                                                                                                    .Antivirus.
                                                                                                                                    IVsapiSubset)
                                                                                                                            }
                                                                                                                        },
                                                                                                                    {
                                                                                                                        ConfigurationArea
                                                                                                                            .
                                                                                                                            Logging,
                                                                                                                        new[]
                                                                                                                            {typeof(ILoggerSettings)}
                                                                                                                        },
                                                                                                                    {
                                                                                                                        ConfigurationArea
                                                                                                                            .
                                                                                                                            Updates,
                                                                                                                        new[]
                                                                                                                            {
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntivirusUpdaterTaskSubset
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamUpdaterTaskSubset
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IUpdaterConnectionSettingsSubset2
                                                                                                                                    )
                                                                                                                            }
                                                                                                                        },
                                                                                                                    {
                                                                                                                        ConfigurationArea
                                                                                                                            .
                                                                                                                            Reports,
                                                                                                                        new[]
                                                                                                                            {
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntispamReportTemplateSubset
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntivirusForMailboxReportTemplateSubset
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IAntivirusForTransportReportTemplateSubset
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IQuickReportTemplateSubset
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IStatisticsSubset
                                                                                                                                    )
                                                                                                                            }
                                                                                                                        },
                                                                                                                    {
                                                                                                                        ConfigurationArea
                                                                                                                            .
                                                                                                                            Notifications,
                                                                                                                        new[]
                                                                                                                            {
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IEmailSendingSettingsSubset
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    INotificationListSubset
                                                                                                                                    )
                                                                                                                            }
                                                                                                                        },
                                                                                                                    {
                                                                                                                        ConfigurationArea
                                                                                                                            .
                                                                                                                            Kernel,
                                                                                                                        new[]
                                                                                                                            {
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IBackendDatabaseConfiguration
                                                                                                                                    ),
                                                                                                                                typeof
                                                                                                                                    (
                                                                                                                                    IProxySettings
                                                                                                                                    )
                                                                                                                            }
                                                                                                                        }
                                                                                                                };

        /// <summary>
        /// Features an array of subset types which considered as non-exportable subset
        /// </summary>
        private static readonly ReadOnlyCollection<Type> NotExportedSubsets = new[]
                                                                                  {
                                                                                      typeof(IBackupConfigurationSubset),
                                                                                      typeof(IComponentInformation),
                                                                                      typeof(IServerInformationSubset),
                                                                                      typeof(ILicensingDataSubset),
                                                                                      typeof(ILicensingSubset),
                                                                                      typeof(IDeploymentInformation),
                                                                                      typeof(IRootPaneSubset),
                                                                                      typeof(IProductFolders),
                                                                                      typeof(IBackupGridColumnProperties),
                                                                                      typeof(IBackupViewAspectSubset),
                                                                                      typeof(IUniversalFilterDataHolder),
                                                                                      typeof(IUserFiltersListsForAllServers
                                                                                          ),
                                                                                      typeof(IUserFiltersListSubset),
                                                                                      typeof(IUserFilterSubset),
                                                                                      typeof(IMmcLoggerSubset),
                                                                                      typeof(IAntivirusUpdateStatusSubset),
                                                                                      typeof(IInstallationIdentitySubset)
                                                                                      ,
                                                                                      typeof(
                                                                                          IExchangeAuthenticationSettings
                                                                                          ),
                                                                                      typeof(IExchangeWebServicesSubset)
                                                                                      ,
                                                                                      typeof(
                                                                                          Enterprise.Configuration.Subsets
                                                                                          .Antivirus.IVsapiVersionSettings),
                                                                                      typeof(IAntispamUpdateStatusSubset)
                                                                                      ,
                                                                                      typeof(
                                                                                          Configuration.SecurityForExchange
                                                                                          .ExchangeServer.IStoragesSubset),
                                                                                      typeof(
                                                                                          IReportStorageRegistryMailboxSubset
                                                                                          ),
                                                                                      typeof(
                                                                                          IReportStorageRegistryHubSubset),
                                                                                      typeof(IProductVersionSubsetClustered)
                                                                                      ,
                                                                                      typeof(IProductVersionSubsetLocal),
                                                                                      typeof(
                                                                                          Enterprise.Configuration.Subsets
                                                                                          .Antivirus.IAntivirusActionSettings),
                                                                                      typeof(
                                                                                          Enterprise.Configuration.Subsets
                                                                                          .Antivirus.IAntivirusGeneralSettings),
                                                                                      typeof(
                                                                                          IAntivirusUpdaterTransactionSubset
                                                                                          ),
                                                                                      typeof(
                                                                                          IAntispamUpdaterTransactionSubset
                                                                                          ),
                                                                                      typeof(
                                                                                          IProxyAuthenticationSettings),
                                                                                      typeof(IScanExcludedUser),
                                                                                      typeof(
                                                                                          Configuration.SecurityForExchange
                                                                                          .ScanExcludedItem.
                                                                                          IScanExcludedItem),
                                                                                      typeof(IInstalledRoleSubset),
                                                                                      typeof(ICytazoAgreement),
                                                                                      typeof(
                                                                                          IGroupExpandedAntivirusUserScanExclusions
                                                                                          ),
                                                                                      typeof(
                                                                                          IGroupExpandedAntispamUserScanExclusions
                                                                                          ),
                                                                                      typeof(
                                                                                          IMailboxClusteringModeSubset),
                                                                                      typeof(IDebuggingSettings),
                                                                                      typeof(
                                                                                          IUpdaterProxyAuthenticationSettings
                                                                                          ),
                                                                                      typeof(
                                                                                          IUpdaterConnectionSettingsSubset
                                                                                          ),
                                                                                      typeof(
                                                                                          IAntivirusReportTemplateSubset),
                                                                                      typeof(
                                                                                          IAntispamEmailExclusionListSettings
                                                                                          ),
                                                                                      typeof(
                                                                                          IAntivirusExclusionSettings),
                                                                                      typeof(
                                                                                          IReportStorageRegistrySubset),
                                                                                      typeof(
                                                                                          IAntispamUserScanExclusions),
                                                                                      typeof(
                                                                                          IAntivirusExclusionSettings2)
                                                                                  }.ToReadOnlyCollection();

        /// <summary>
        /// Retrieves the list of all subsets. All the subsets should be either mentioned in SubsetsClassifier.Exported, or in SubsetsClassifier.NotExported.
        /// Use this method to test subset registration.
        /// </summary>
        public static ReadOnlyCollection<Type> GetAllSubsets()
        {
            // Every ConfigurationArea value is merged into one flag combination, so the area
            // filter in GetClassifiedSubsets accepts each dictionary key whose value has at least
            // one bit set. A key with value zero would never pass the bitwise test, so its types
            // would be left out even here.
            var all = EnumExtensions.CombineFlags(EnumExtensions.GetValues<ConfigurationArea>());

            // The exported types come first and the non-exported list follows. Concat does not
            // remove duplicates, so a type listed under two areas, or in both tables, would appear
            // more than once. A test that compares this result against the registered subsets
            // would then see the repeat. A new subset type has to be added to one of the two
            // tables to show up here.
            return GetClassifiedSubsets(all).Concat(NotExportedSubsets).ToReadOnlyCollection();
        }

        /// <summary>
        /// Retrieves the list of subsets, which should be exported with SBManagement by specified configuration areas.
        /// </summary>
        public static ReadOnlyCollection<Type> GetClassifiedSubsets(ConfigurationArea configurationArea)
        {
            // A dictionary entry is selected when its key shares any bit with the requested areas,
            // and all types of the selected entries are flattened into one new collection.
            // Example: HubProtection | Logging selects the 17 hub types plus ILoggerSettings,
            // giving 18 types. An argument of zero matches no key, so the result is empty rather
            // than an error. Each call builds a new collection, so changing the table affects
            // later calls only.
            return ExportedSubsets.Where(pair => (pair.Key & configurationArea) != 0)
                .SelectMany(pair => pair.Value).ToReadOnlyCollection();
        }
        
        /// <summary>
        /// Retrieves the list of subsets, which should not be exported with SBManagement.
        /// </summary>
        public static ReadOnlyCollection<Type> GetNotSerializedSubsets()
        {
            // The same static read-only collection is returned on every call, with no copy, so
            // every caller sees one shared instance. Its contents are fixed when the class is
            // first used.
            return NotExportedSubsets;
        }

        /// <summary>
        /// Retrieves the list of subsets, which should be shared between machines.
        /// </summary>
        public static ReadOnlyCollection<Type> GetSharedSubsets()
        {
            // Unlike GetClassifiedSubsets, this method ignores the areas: it takes every exported
            // type from every area, appends the non-exported list, and keeps only the types for
            // which ReflectionHelper reports ClusterStoredAttribute. A type's presence in either
            // table therefore does not decide whether it is shared. Only the attribute does. A
            // type that appears twice across the tables and carries the attribute would be
            // returned twice.
            return
                ExportedSubsets.SelectMany(it => it.Value).Concat(NotExportedSubsets)
                    .Where(subsetType => ReflectionHelper.HasAttribute(subsetType, typeof(ClusterStoredAttribute)))
                    .ToReadOnlyCollection();
        }
    }
}
