namespace Enterprise.Common.Mailing
{
    /// <summary>
    ///     E-mail message body type
    /// </summary>
    public enum EmailMessageBodyType
    {
        /// <summary>
        /// Selects how a message body is sent, as HTML or as plain text.
        /// </summary>
        Html,
        Text
    }
}
