namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    using Configuration.SecurityForExchange.Antispam.Engine;
    using Enterprise.Configuration;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Validation;

    /// <summary>
    /// Describes advanced settings of the Antispam.
    /// </summary>
    [FileStored]
    public interface IAntispamAdvancedSettings
    {
        /// <summary>
        /// Gets/sets whether to add edge headers or not
        /// </summary>
        [DefaultPropertyValue(true)]
        bool AddXHeaders { get; set; }

        /// <summary>
        /// Gets/sets whether to ignore trust of connection (if true - no validations will be made on SMTP-commands # connected processor commands). False - otherwise
        /// </summary>
        [DefaultPropertyValue(false)]
        bool IgnoreConnectionTrust { get; set; }

        /// <summary>
        /// Gets/sets whether to add postmaster@ recipient(s) to the exclusion list or not. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DefaultPropertyValue(true)]
        bool EnablePostmasterAddressExclusion { get; set; }

        /// <summary>
        /// Gets/sets whether to consider undisclosed sender or no. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DefaultPropertyValue(true)]
        [DynamicOptionName("HEADERS_TO_UNDISCLOSED")]
        bool ConsiderUndisclosedRecipients { get; set; }

        /// <summary>
        /// Gets/sets whether to consider numbers in the local part of addresses or no.
        /// </summary>
        [DefaultPropertyValue(true)]
        [DynamicOptionName("HEADERS_FROM_OR_TO_DIGITS")]
        bool ConsiderDigitsInAddresses { get; set; }

        /// <summary>
        /// Gets/sets whether to consider senders without domain part or no. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DefaultPropertyValue(true)]
        [DynamicOptionName("HEADERS_FROM_OR_TO_NO_DOMAIN")]
        bool ConsiderDomainPartAbsenceInAddress { get; set; }

        /// <summary>
        /// Gets/sets whether to consider too long lines in the subject or no. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DynamicOptionName("HEADERS_SUBJECT_TOO_LONG")]
        [DefaultPropertyValue(true)]
        bool ConsiderTooLongSubject { get; set; }

        /// <summary>
        /// Gets/sets whether to treat white1 spaces or dots in the subject. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DefaultPropertyValue(true)]
        [DynamicOptionName("HEADERS_SUBJECT_WS_OR_DOTS")]
        bool ConsiderWhitespacesOrDotsInSubject { get; set; }

        /// <summary>
        /// Gets/sets whether to treat numbers or timestamp in the subject. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DynamicOptionName("HEADERS_SUBJECT_DIGIT_OR_TIME_ID")]
        [DefaultPropertyValue(true)]
        bool ConsiderDigitIdOrTimestampInSubject { get; set; }

        /// <summary>
        /// Gets/sets whether to perform requests to DNS name servers or no.
        /// </summary>
        [DefaultPropertyValue(true)]
        bool UseDns { get; set; }

        /// <summary>
        /// Gets/sets timeout of the DNS server response (in seconds).
        /// </summary>
        [DefaultPropertyValue(10)]
        [IntRangeValidator(LowerBound = 1, UpperBound = 600)]
        int DnsTimeout { get; set; }

        /// <summary>
        /// Gets/sets whether to perform checking of senders IP address presence in DNS servers records or no.
        /// </summary>
        [DefaultPropertyValue(true)]
        [DynamicOptionName("DNS_HOST_IN_DNS")]
        bool CheckSenderIpInDns { get; set; }

        /// <summary>
        /// Gets/sets whether to perform SPF checks.
        /// </summary>
        [DefaultPropertyValue(false)]
        bool UseSpf { get; set; }

        /// <summary>
        /// Gets/sets whether to perform requests to remote DNS-based spam address blacklists.
        /// </summary>
        [DefaultPropertyValue(true)]
        bool UseDnsBlacklistDefault { get; set; }

        /// <summary>
        /// Gets/sets whether to perfom requests to the cloud.
        /// </summary>
        [DefaultPropertyValue(false)]
        bool UseCloud { get; set; }

        /// <summary>
        /// Gets/sets timeout of the cloud service in seconds.
        /// </summary>
        [DefaultPropertyValue(10)]
        [IntRangeValidator(LowerBound = 1, UpperBound = 600)]
        int CloudTimeout { get; set; }

        /// <summary>
        /// Gets/sets whether to perform requests to the Urgent Detection System service.
        /// </summary>
        [DefaultPropertyValue(false)]
        bool UseUrgentDetectionSystem { get; set; }

        /// <summary>
        /// Gets/sets timeout of the Urgent Detection System service in seconds.
        /// </summary>
        [DefaultPropertyValue(10)]
        [IntRangeValidator(LowerBound = 1, UpperBound = 600)]
        int UrgentDetectionSystemTimeout { get; set; }

        /// <summary>
        /// Gets/sets whether to perfom Chinese filtration or no.
        /// </summary>
        [DynamicOptionName("LANG_CHINESE")]
        [DefaultPropertyValue(false)]
        bool TreatChineseAsSpam { get; set; }

        /// <summary>
        /// Gets/sets whether to treat Korean language as spam or no.
        /// </summary>
        [DefaultPropertyValue(false)]
        [DynamicOptionName("LANG_KOREAN")]
        bool TreatKoreanAsSpam { get; set; }

        /// <summary>
        /// Gets/sets whether to treat Thai language as spam or no.
        /// </summary>
        [DefaultPropertyValue(false)]
        [DynamicOptionName("LANG_THAI")]
        bool TreatThaiAsSpam { get; set; }

        /// <summary>
        /// Gets/sets whether to treat Japanese language as spam or no.
        /// </summary>
        [DynamicOptionName("LANG_JAPANESE")]
        [DefaultPropertyValue(false)]
        bool TreatJapaneseAsSpam { get; set; }

        /// <summary>
        /// Gets/sets whether to perform GSG checks or no. For additional defaults see AntispamEngineSettingsContainer.ExtendSettings
        /// </summary>
        [DefaultPropertyValue(true)]
        bool UseGsg { get; set; }

        /// <summary>
        /// Gets/sets whether to use spam URL realtime blocklists by default or no.
        /// </summary>
        [DefaultPropertyValue(true)]
        bool UseSpamUrlRealtimeBlocklistsDefault { get; set; }

        /// <summary>
        /// Gets/sets whether to process messages in case of failed dynamic resolving or no.
        /// </summary>
        [DefaultPropertyValue(false)]
        [DynamicOptionName("DNS_DYNAMIC_RESOLVED_FROM")]
        bool UseSenderDnsDynamicResolving { get; set; }
    }
}
