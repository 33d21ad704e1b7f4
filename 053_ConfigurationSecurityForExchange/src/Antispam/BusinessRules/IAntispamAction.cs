namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
    /// <summary>
    /// Contains possible action that will be taken about message if it's matched against some filter rule.
    /// </summary>
    public interface IAntispamAction
    {
        /// <summary>
        /// Gets or sets action Antispam should perform about message matches filter.
        /// </summary>
        AntispamFilterAction Action { get; set; }

        /// <summary>
        /// Gets/sets whether to add spam confidence level header or not.
        /// </summary>
        bool AddSpamConfidenceLevelHeader { get; set; }

        /// <summary>
        /// Gets/sets whether to add subject prefix to subject of the message on matching this filter
        /// </summary>
        bool AddSubjectPrefix { get; set; }

        /// <summary>
        /// Gets/sets text to add to the message's subject if occurs filter hit.
        /// </summary>
        string SubjectPrefix { get; set; }

        /// <summary>
        /// Gets/sets whether to backup message on match the filter or not.
        /// </summary>
        bool BackupMessage { get; set; }
    }
}
