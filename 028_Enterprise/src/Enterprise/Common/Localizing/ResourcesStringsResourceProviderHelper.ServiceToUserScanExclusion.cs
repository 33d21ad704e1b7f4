namespace Enterprise.Common.Localizing
{
    using System;

    /// <summary>
    /// Resource provider and resources helper.
    /// </summary>
    public static partial class ResourcesStringsResourceProviderHelper
    {
        /// <summary>
        /// Message "{0} is not sent".
        /// </summary>
        public static string GetString_Service_Watchdog_ItemIsNotSent(this IResourceProvider resourceProvider)
        {
            // Extension methods can be invoked on a null reference without a
            // NullReferenceException, so this explicit check is what stops a null provider from
            // reaching GetResource. The parameter name passed to the exception matches the
            // declared parameter, so renaming one means renaming the other.
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The direct cast, unlike "as", throws InvalidCastException if the provider returns a
            // non-string object under this key. A null result passes through the cast unchanged,
            // so callers can receive null for a missing key. The text holds a {0} placeholder
            // meant for string.Format; any literal brace added to a translation must be doubled,
            // or formatting throws FormatException.
            return (string)resourceProvider.GetResource("Service_Watchdog_ItemIsNotSent");
        }

        /// <summary>
        /// Message "Invalid parameters for sending {0}".
        /// </summary>
        public static string GetString_Service_Watchdog_ItemIsNotSentInvalidParameters(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key string must match the resource name exactly, because nothing here checks it
            // at compile time. This text also carries one {0} placeholder, so every translation
            // must keep exactly that index for callers that format it.
            return (string)resourceProvider.GetResource("Service_Watchdog_ItemIsNotSentInvalidParameters");
        }

        /// <summary>
        /// Message "{0} was sent successfully".
        /// </summary>
        public static string GetString_Service_Watchdog_ItemSentSuccessfully(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Same rule as the other watchdog messages: the translation keeps the {0} placeholder
            // for the item name that callers format in.
            return (string)resourceProvider.GetResource("Service_Watchdog_ItemSentSuccessfully");
        }

        /// <summary>
        /// "Getting services list"
        /// </summary>
        public static string GetString_Service_Watchdog_Logging_GetService(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The cast throws on a non-string resource and returns null when the provider returns
            // null. Each method in this class follows that same contract.
            return (string)resourceProvider.GetResource("Service_Watchdog_Logging_GetService");
        }

        /// <summary>
        /// The request for services list failed with the error: {0}
        /// </summary>
        public static string GetString_Service_Watchdog_Logging_GetServiceError(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The {0} slot receives the error text. A translation that drops the placeholder still
            // formats without error but silently loses the error detail.
            return (string)resourceProvider.GetResource("Service_Watchdog_Logging_GetServiceError");
        }

        /// <summary>
        /// "Watchdog"
        /// </summary>
        public static string GetString_Service_Watchdog_LoggingCategory(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key is passed as a literal. Renaming the resource entry without updating this
            // string breaks the lookup only at run time.
            return (string)resourceProvider.GetResource("Service_Watchdog_LoggingCategory");
        }

        /// <summary>
        /// "Configuration Management"
        /// </summary>
        public static string GetString_Settings_ConfigurationManagement(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Settings section titles use their own "Settings_" key prefix, kept apart from the
            // statistics keys even where the displayed words look alike.
            return (string)resourceProvider.GetResource("Settings_ConfigurationManagement");
        }

        /// <summary>
        /// "Proxies"
        /// </summary>
        public static string GetString_Settings_Proxy(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Settings_Proxy");
        }

        /// <summary>
        /// "Statistics"
        /// </summary>
        public static string GetString_Settings_Statistics(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Settings_Statistics");
        }

        /// <summary>
        /// "Amount of letters"
        /// </summary>
        public static string GetString_Statistics_Antispam_AmountOfLetters(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The anti-spam labels sit under their own "Statistics_Antispam_" keys so their
            // translations can differ from the anti-virus ones.
            return (string)resourceProvider.GetResource("Statistics_Antispam_AmountOfLetters");
        }

        /// <summary>
        /// "%"
        /// </summary>
        public static string GetString_Statistics_Antispam_Percentage(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This key returns the same "%" shown under Statistics_Antivirus_Percentage, but the
            // two are separate resources. Editing one translation does not change the other.
            return (string)resourceProvider.GetResource("Statistics_Antispam_Percentage");
        }

        /// <summary>
        /// "MB"
        /// </summary>
        public static string GetString_Statistics_Antispam_Size(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This unit label is stored three times, under this key, Statistics_Antivirus_Size and
            // Statistics_Mb. Each must be translated on its own.
            return (string)resourceProvider.GetResource("Statistics_Antispam_Size");
        }

        /// <summary>
        /// "Total"
        /// </summary>
        public static string GetString_Statistics_Antispam_Total(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Kept separate from Statistics_Antivirus_Total, which has the same English text.
            return (string)resourceProvider.GetResource("Statistics_Antispam_Total");
        }

        /// <summary>
        /// "Unchecked"
        /// </summary>
        public static string GetString_Statistics_Antispam_Unchecked(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antispam_Unchecked");
        }

        /// <summary>
        /// "Verdict"
        /// </summary>
        public static string GetString_Statistics_Antispam_Verdict(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Kept separate from Statistics_Antivirus_Verdict, which has the same English text.
            return (string)resourceProvider.GetResource("Statistics_Antispam_Verdict");
        }

        /// <summary>
        /// "Amount:"
        /// </summary>
        public static string GetString_Statistics_Antivirus_Amount(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_Amount");
        }

        /// <summary>
        /// "Outdated anti-virus databases"
        /// </summary>
        public static string GetString_Statistics_Antivirus_BasesFailure(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Each "...Break" key below pairs with the short label key of the same stem and holds
            // its longer explanation.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_BasesFailure");
        }

        /// <summary>
        /// "Some objects could not be checked because of outdated anti-virus databases. It is recommended to update databases and to enable automatic update of databases.<br><br>Reasons for outdated databases:<ul><li>Scan server was inactive for a long time.<li>Anti-virus databases were manually copied from external media not closely following the user guide.<li>Automatic updates are disabled or do not work properly.</ul>"
        /// </summary>
        public static string GetString_Statistics_Antivirus_BasesFailureBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The returned text contains HTML tags such as br, ul and li, so it shows correctly
            // only where the caller renders markup. Translations must keep the tags balanced.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_BasesFailureBreak");
        }

        /// <summary>
        /// "Clean objects"
        /// </summary>
        public static string GetString_Statistics_Antivirus_CleanObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_CleanObjects");
        }

        /// <summary>
        /// "Statistics for clean objects (i.e. the objects that do not contain malware or suspicious code) consist of three parts:<ul><li>Protected objects: clean objects that match one or several criteria set for selective scan.<li>Non-affected objects: all other clean objects.<li>Unprocessed objects: objects that were clean, but could not be checked by the anti-virus.</ul>"
        /// </summary>
        public static string GetString_Statistics_Antivirus_CleanObjectsBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Contains HTML list markup. It names three parts, each matching the short labels
            // ProtectedObjects, NonAffectedObjects and NonProcessedObjects.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_CleanObjectsBreak");
        }

        /// <summary>
        /// "Corrupted infected objects"
        /// </summary>
        public static string GetString_Statistics_Antivirus_CorruptedObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_CorruptedObjects");
        }

        /// <summary>
        /// "Corrupted infected objects are infected objects whose code has been partially changed."
        /// </summary>
        public static string GetString_Statistics_Antivirus_CorruptedObjectsBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This explanation pairs with the label returned by
            // GetString_Statistics_Antivirus_CorruptedObjects.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_CorruptedObjectsBreak");
        }

        /// <summary>
        /// "Disinfected objects"
        /// </summary>
        public static string GetString_Statistics_Antivirus_DisinfectedObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_DisinfectedObjects");
        }

        /// <summary>
        /// "Disinfected objects are the objects where malware has been found and removed while the host-object structure did not alter."
        /// </summary>
        public static string GetString_Statistics_Antivirus_DisinfectedObjectsBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This explanation pairs with the label returned by
            // GetString_Statistics_Antivirus_DisinfectedObjects.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_DisinfectedObjectsBreak");
        }

        /// <summary>
        /// "Infected objects"
        /// </summary>
        public static string GetString_Statistics_Antivirus_InfectedObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_InfectedObjects");
        }

        /// <summary>
        /// "Statistics for infected objects (i.e. the objects containing malware or suspicious code) consists of three parts:<ul><li>Disinfected objects: infected objects that were successfully processed and disinfected by the anti-virus.<li>Corrupted infected objects: infected objects whose code has been partially changed. Disinfected by the anti-virus.<li>Objects whose disinfection has failed: infected objects that the anti-virus could not disinfect (for example, because they were encrypted, packed, or their format is not supported by the anti-virus).</ul>"
        /// </summary>
        public static string GetString_Statistics_Antivirus_InfectedObjectsBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Contains HTML list markup. The three parts it lists are the infected-object
            // categories that the sibling keys label.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_InfectedObjectsBreak");
        }

        /// <summary>
        /// "License violation"
        /// </summary>
        public static string GetString_Statistics_Antivirus_LicenseViolation(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_LicenseViolation");
        }

        /// <summary>
        /// "License supports the number of objects whose scan by the anti-virus was permitted."
        /// </summary>
        public static string GetString_Statistics_Antivirus_LicenseViolationBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This explanation pairs with the label returned by
            // GetString_Statistics_Antivirus_LicenseViolation.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_LicenseViolationBreak");
        }

        /// <summary>
        /// "Non-affected objects"
        /// </summary>
        public static string GetString_Statistics_Antivirus_NonAffectedObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_NonAffectedObjects");
        }

        /// <summary>
        /// "Objects that do not match any criteria for selective scan will be included into this category."
        /// </summary>
        public static string GetString_Statistics_Antivirus_NonAffectedObjectsBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This explanation pairs with the label returned by
            // GetString_Statistics_Antivirus_NonAffectedObjects.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_NonAffectedObjectsBreak");
        }

        /// <summary>
        /// "Unprocessed objects"
        /// </summary>
        public static string GetString_Statistics_Antivirus_NonProcessedObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_NonProcessedObjects");
        }

        /// <summary>
        /// "%"
        /// </summary>
        public static string GetString_Statistics_Antivirus_Percentage(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_Percentage");
        }

        /// <summary>
        /// "Processing error"
        /// </summary>
        public static string GetString_Statistics_Antivirus_ProcessingError(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_ProcessingError");
        }

        /// <summary>
        /// "Objects in archives, if specified in the archive of the task, cannot be processed separately from the archive. For example, if an archive contained infected objects that were successfully disinfected, it will belong to the category of Disinfected objects."
        /// </summary>
        public static string GetString_Statistics_Antivirus_ProcessingErrorBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This explanation pairs with the label returned by
            // GetString_Statistics_Antivirus_ProcessingError.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_ProcessingErrorBreak");
        }

        /// <summary>
        /// "Protected objects"
        /// </summary>
        public static string GetString_Statistics_Antivirus_ProtectedObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_ProtectedObjects");
        }

        /// <summary>
        /// "Clean objects that match any criteria for selective scan are included in this category."
        /// </summary>
        public static string GetString_Statistics_Antivirus_ProtectedObjectsBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This explanation pairs with the label returned by
            // GetString_Statistics_Antivirus_ProtectedObjects.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_ProtectedObjectsBreak");
        }

        /// <summary>
        /// "MB"
        /// </summary>
        public static string GetString_Statistics_Antivirus_Size(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_Size");
        }

        /// <summary>
        /// "Suspected objects"
        /// </summary>
        public static string GetString_Statistics_Antivirus_SuspectedObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_SuspectedObjects");
        }

        /// <summary>
        /// "The statistics for suspected objects consists of two parts:<ul><li>Suspected objects where the anti-virus could not finish processing. Due to such errors, the category of Objects with processing have failed is shown in the table of 2the <b>Summary</b> section.<li>Suspected objects that the anti-virus processed without errors (where Script Checker heuristic detected suspicious content).</ul>"
        /// </summary>
        public static string GetString_Statistics_Antivirus_SuspectedObjectsBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Contains HTML markup, including b tags. It is returned exactly as stored in the
            // resource.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_SuspectedObjectsBreak");
        }

        /// <summary>
        /// "Total"
        /// </summary>
        public static string GetString_Statistics_Antivirus_Total(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_Total");
        }

        /// <summary>
        /// "Total objects"
        /// </summary>
        public static string GetString_Statistics_Antivirus_TotalObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_TotalObjects");
        }

        /// <summary>
        /// "Total amount of objects checked by the anti-virus, which is a sum of:<ul><li>Clean objects (i.e. the objects that do not contain malware or suspicious code).<li>Infected objects (i.e. the objects containing malware or suspicious code).<li>Objects where the anti-virus could not finish processing. Due to such errors, the category of Objects with processing have failed is shown in the Summary section.</ul>"
        /// </summary>
        public static string GetString_Statistics_Antivirus_TotalObjectsBreak(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Contains HTML list markup. It describes the total as the sum of the categories
            // listed beneath it.
            return (string)resourceProvider.GetResource("Statistics_Antivirus_TotalObjectsBreak");
        }

        /// <summary>
        /// "Verdict"
        /// </summary>
        public static string GetString_Statistics_Antivirus_Verdict(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Antivirus_Verdict");
        }

        /// <summary>
        /// "Clean"
        /// </summary>
        public static string GetString_Statistics_Clean(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Clean");
        }

        /// <summary>
        /// "Do you really want to clear statistics?"
        /// </summary>
        public static string GetString_Statistics_ClearQuestion(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_ClearQuestion");
        }

        /// <summary>
        /// "Clear report statistics"
        /// </summary>
        public static string GetString_Statistics_ClearResportStatistics(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key keeps the spelling "Resport". It has to match the resource entry character
            // for character, so correcting only one side breaks the lookup.
            return (string)resourceProvider.GetResource("Statistics_ClearResportStatistics");
        }

        /// <summary>
        /// "Properties of Reports configuration"
        /// </summary>
        public static string GetString_Statistics_ConfigurationPropertiesCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_ConfigurationPropertiesCaption");
        }

        /// <summary>
        /// "Day(s)"
        /// </summary>
        public static string GetString_Statistics_Days(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The period unit labels (Days, Weeks, Months, Years) are separate keys, chosen by
            // callers to go with the retention period value.
            return (string)resourceProvider.GetResource("Statistics_Days");
        }

        /// <summary>
        /// "For the whole period:"
        /// </summary>
        public static string GetString_Statistics_ForTheWholePeriod(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_ForTheWholePeriod");
        }

        /// <summary>
        /// "MB"
        /// </summary>
        public static string GetString_Statistics_Mb(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Mb");
        }

        /// <summary>
        /// "Month(s)"
        /// </summary>
        public static string GetString_Statistics_Months(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Months");
        }

        /// <summary>
        /// "No longer than:"
        /// </summary>
        public static string GetString_Statistics_NoLongerThan(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_NoLongerThan");
        }

        /// <summary>
        /// "For the user Entire Network"
        /// </summary>
        public static string GetString_Statistics_ReportGeneratedForServer(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_ReportGeneratedForServer");
        }

        /// <summary>
        /// "Report generation time:"
        /// </summary>
        public static string GetString_Statistics_ReportGenerationTime(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_ReportGenerationTime");
        }

        /// <summary>
        /// "Cannot get statistics"
        /// </summary>
        public static string GetString_Statistics_ReportNotFound(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_ReportNotFound");
        }

        /// <summary>
        /// "Name of reporting server:"
        /// </summary>
        public static string GetString_Statistics_ReportServerName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_ReportServerName");
        }

        /// <summary>
        /// "Report time period:"
        /// </summary>
        public static string GetString_Statistics_ReportTimePeriod(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_ReportTimePeriod");
        }

        /// <summary>
        /// "Restore default settings"
        /// </summary>
        public static string GetString_Statistics_RestoreDefaultSettings(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_RestoreDefaultSettings");
        }

        /// <summary>
        /// "Store statistics locally"
        /// </summary>
        public static string GetString_Statistics_StoreStatistics(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_StoreStatistics");
        }

        /// <summary>
        /// "Time period for storing statistics"
        /// </summary>
        public static string GetString_Statistics_TimePeriod(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_TimePeriod");
        }

        /// <summary>
        /// "Week(s)"
        /// </summary>
        public static string GetString_Statistics_Weeks(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Statistics_Weeks");
        }

        /// <summary>
        /// "Год(а/лет)"
        /// </summary>
        public static string GetString_Statistics_Years(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The returned text comes from the resource for the active culture, whatever the
            // summary above shows.
            return (string)resourceProvider.GetResource("Statistics_Years");
        }

        /// <summary>
        /// "Antispam database"
        /// </summary>
        public static string GetString_Updater_AntispamBasesName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Updater_AntispamBasesName");
        }

        /// <summary>
        /// "Databases of anti-virus components are outdated. Anti-virus may be defenseless against attacks wasting time on outdated databases."
        /// </summary>
        public static string GetString_Updater_BasesOutdatedEventLogMessage(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Updater_BasesOutdatedEventLogMessage");
        }

        /// <summary>
        /// "Databases of anti-virus components are outdated. Anti-virus may be defenseless against attacks wasting time on outdated databases.\r\n\r\nRecommendations:\r\n- Make sure that there is an Internet connection.\r\n- Proxy servers settings can be found in the component settings. Make sure that they are specified correctly.\r\n- Make sure that there are no errors in the outdated component database update events. Check the component settings and update task settings.\r\n- If you receive update files from Administration Server, make sure that it is has an active Internet connection.\r\n- If databases have not been updated within a long time, probably there is a licensing problem. Please contact technical support.\r\n- If your computer has the network security software switched off for a long time, update of outdated component databases may take much time after it is switched back on."
        /// </summary>
        public static string GetString_Updater_BasesOutdatedNotificationBody(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The text holds literal CR LF pairs as line breaks. It renders as separate lines only
            // in plain-text output, not in HTML.
            return (string)resourceProvider.GetResource("Updater_BasesOutdatedNotificationBody");
        }

        /// <summary>
        /// "Warning User.Computer: databases outdated"
        /// </summary>
        public static string GetString_Updater_BasesOutdatedNotificationSubject(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Used as a notification subject. A single line keeps it valid for subject fields that
            // reject line breaks.
            return (string)resourceProvider.GetResource("Updater_BasesOutdatedNotificationSubject");
        }

        /// <summary>
        /// "({0})"
        /// </summary>
        public static string GetString_Updater_CorruptedBasesDate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The {0} placeholder receives the value that callers format inside the parentheses.
            return (string)resourceProvider.GetResource("Updater_CorruptedBasesDate");
        }

        /// <summary>
        /// "When updating from Administration Server only databases of local product installed on server will be updated. To update databases of network computers, select the anti-virus protection group, click Advanced - Update databases"
        /// </summary>
        public static string GetString_Updater_OnlyLocalServerWillBeUpdatedWarning(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("Updater_OnlyLocalServerWillBeUpdatedWarning");
        }

        /// <summary>
        /// "Nobody from the domain was found"
        /// </summary>
        public static string GetString_UserScanExclusion_NobodyFoundInActiveDirectory(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This message and the one below cover the cases where a directory lookup finds zero
            // matches or several matches.
            return (string)resourceProvider.GetResource("UserScanExclusion_NobodyFoundInActiveDirectory");
        }

        /// <summary>
        /// "Several users have been found"
        /// </summary>
        public static string GetString_UserScanExclusion_SeveralUsersFoundInActiveDirectory(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            return (string)resourceProvider.GetResource("UserScanExclusion_SeveralUsersFoundInActiveDirectory");
        }

        /// <summary>
        /// CYTAZO Usage Agreement sentences.
        /// </summary>
        public static string GetString_CytazoAgreement(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This is the full agreement text. CytazoAgreementBrief below is a separate, shorter
            // resource, not derived from this one.
            return (string)resourceProvider.GetResource("CytazoAgreement");
        }

        /// <summary>
        /// CYTAZO Usage Agreement sentences.
        /// </summary>
        public static string GetString_CytazoAgreementBrief(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A separate resource from CytazoAgreement, so the two texts must be kept consistent by
            // hand.
            return (string)resourceProvider.GetResource("CytazoAgreementBrief");
        }
    }
}
