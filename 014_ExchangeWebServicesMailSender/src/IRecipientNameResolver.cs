namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// Tells which recipients need resolving through the mail server's address book and resolves them.
    /// </summary>
    public interface IRecipientNameResolver
    {
        /// <summary>
        /// Checks whether the recipient requires resolving.
        /// </summary>
        bool IsRecipientResolvingRequired(string recipient);

        /// <summary>
        /// Resolves the recipient to a name the mail server can deliver to.
        /// </summary>
        string ResolveRecipient(string recipient);
    }
}
