using Enterprise.Common.Mailing;

namespace BackupServices.Utilities
{
    /// <summary>
    /// Base class for any actual factory implementations.
    /// </summary>
    public abstract class EmailMessageFactory : IEmailMessageFactory
    {
        /// <summary>
        /// Creates the email message.
        /// </summary>
        /// <returns></returns>
        public abstract IEmailMessage CreateEmailMessage();
    }
}
