namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    using Configuration.SecurityForExchange.Antispam.Engine;
    using Enterprise.Configuration;
    using Enterprise.Configuration.Storage;

    /// <summary>
    /// Describes general settings for the Antispam.
    /// </summary>
    [FileStored]
    public interface IAntispamGeneralSettings
    {
        /// <summary>
        /// Gets/sets whether the Antispam protection should be enabled
        /// </summary>
        [DefaultPropertyValue(false)]
        bool ProtectionEnabled { get; set; }

        /// <summary>
        /// Gets/sets severity level of filtration.
        /// </summary>
        [DefaultPropertyValue(FiltrationSeverity.Standard)]
        [DynamicOptionName("SPAM_RATE_LIMIT")]
        FiltrationSeverity Severity { get; set; }

        /// <summary>
        /// Gets/sets whether to mark messages marked as probable spam as spam by the system or no. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DefaultPropertyValue(true)]
        [DynamicOptionName("PROBABLE_SPAM_ON")]
        bool MarkProbableSpam { get; set; }

        /// <summary>
        /// Gets/sets whether to extract text information from MS Office attachments to the messages or no. Default value = false. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DefaultPropertyValue(false)]
        bool ParseMsoffice { get; set; }

        /// <summary>
        /// Gets/sets whether to extract text information from RTF attachments or no. Default value = false. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DefaultPropertyValue(false)]
        bool ParseRtf { get; set; }

        /// <summary>
        /// Gets/sets whether to extract text information from PDF attachments or no. Default value = false. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DefaultPropertyValue(false)]
        bool ParsePdf { get; set; }
    }
}
