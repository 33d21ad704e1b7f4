using System;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// Sends a message given as MIME content.
    /// </summary>
    public interface IMimeTransporter : IDisposable
    {
        /// <summary>
        /// Sends the MIME encoded message.
        /// </summary>
        void SendMime(byte[] mimeContent);
    }
}
