namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    using Enterprise.Common.Localizing;
    using Enterprise.Configuration.Storage;

    /// <summary>
    /// Contains possible actions for all categories of the messages the Antispam can create
    /// </summary>
    [FileStored]
    public interface IAntispamActionSettings
    {
        /// <summary>
        /// Gets clean messages filter action settings.
        /// </summary>
        [LocalizationId("Antispam_Clean")]
        IAntispamAction Clean { get; set; }

        /// <summary>
        /// Gets spam action settings
        /// </summary>
        [LocalizationId("Antispam_Spam")]
        IAntispamAction Spam { get; set; }

        /// <summary>
        /// Gets probable spam action settings
        /// </summary>
        [LocalizationId("Antispam_ProbableSpam")]
        IAntispamAction ProbableSpam { get; set; }

        /// <summary>
        /// Gets blacklisted messages action settings
        /// </summary>
        [LocalizationId("Antispam_Blacklisted")]
        IAntispamAction Blacklisted { get; set; }

        /// <summary>
        /// Gets formal messages action settings
        /// </summary>
        [LocalizationId("Antispam_Formal")]
        IAntispamAction Formal { get; set; }
    }
}
