using System;

using Enterprise.Common;

namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// Utility class designed to transport mime MIME file.
    /// </summary>
    internal sealed class MimeTransporter : IMimeTransporter
    {
        private readonly IExchangeWebServices _exchangeWebServices;

        /// <summary>
        /// Initializes new <see cref="MimeTransporter"/>.
        /// </summary>
        /// <param name="exchangeWebServices">
        /// The instance running a channel to <see cref="IExchangeWebServices"/>.
        /// </param>
        public MimeTransporter(IExchangeWebServices exchangeWebServices)
        {
            Guard.CheckNotNull(exchangeWebServices, "exchangeWebServices");

            _exchangeWebServices = exchangeWebServices;
        }

        /// <summary>
        /// Sends the mime encoded message.
        /// </summary>
        /// <param name="mimeContent">Mime encoded message.</param>
        public void SendMime(byte[] mimeContent)
        {
            // The web service takes MIME content as a base64 string, so the raw bytes are encoded
            // whole here.
            var message = new WebReference.MessageType
                          {
                              MimeContent =
                                  new WebReference.MimeContentType
                                  {
                                      Value = Convert.ToBase64String(mimeContent)
                                  }
                          };

            // A null target folder with SendOnly sends without saving a copy to drafts.
            _exchangeWebServices.CreateMessage(message, null, WebReference.MessageDispositionType.SendOnly);
        }

        /// <summary>
        /// Disposes the Mime transporter.
        /// </summary>
        public void Dispose()
        {
            // Disposing the transporter also disposes the web services channel it was given, so
            // that channel must not be shared with something that outlives this object.
            _exchangeWebServices.Dispose();
        }
    }
}
