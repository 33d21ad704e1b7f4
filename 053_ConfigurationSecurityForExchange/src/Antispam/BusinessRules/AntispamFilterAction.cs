namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    using Enterprise.Common.Localizing;

    /// <summary>
    /// The action that will be taken on message if it is matched against some filter.
    /// </summary>
    public enum AntispamFilterAction
    {
        /// <summary>
        /// Do not change the fate of the message.
        /// </summary>
        [LocalizationId("Antispam_Pass")] Pass,

        /// <summary>
        /// Reject the message.
        /// </summary>
        [LocalizationId("Antispam_Reject")] Reject,

        /// <summary>
        /// Delete the message.
        /// </summary>
        [LocalizationId("Antispam_Delete")] Delete
    }
}
