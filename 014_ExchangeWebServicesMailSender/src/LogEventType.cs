namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// Events of the mail sender's log.
    /// </summary>
    public enum LogEventType
    {
        /// <summary>
        /// A request sent to Exchange Web Services.
        /// </summary>
        Request,

        /// <summary>
        /// A response received from Exchange Web Services.
        /// </summary>
        Response,

        /// <summary>
        /// The queue of messages to send has overflown.
        /// </summary>
        OverflowError
    }
}
