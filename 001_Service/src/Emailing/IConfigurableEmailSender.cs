using System.Net;
using Enterprise.Common.Mailing;

namespace Service.Emailing
{
    /// <summary>
    /// Sender credentials and the SMTP address are supplied at runtime through SetSettings.
    /// </summary>
    public interface IConfigurableEmailSender : IEmailSender
    {
        /// <summary>
        /// Устанавливает настройки для создания <see cref="IEmailSender"/>
        /// </summary>
        /// <param name="credentials">данные пользователя</param>
        /// <param name="serviceAddress">адрес smtp-сервера</param>
        void SetSettings(NetworkCredential credentials, string serviceAddress);
    }

}
