using Enterprise.Common.Mailing;

namespace BackupServices.Utilities
{
    /// <summary>
    /// Supplies a new, empty message each time one is prepared, so no state is shared between
    /// sends.
    /// </summary>
    public interface IEmailMessageFactory
    {
        /// <summary>
        /// Creates the email message.
        /// </summary>
        /// <returns></returns>
        IEmailMessage CreateEmailMessage();
    }
}
