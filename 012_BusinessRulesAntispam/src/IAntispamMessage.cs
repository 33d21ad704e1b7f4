using BusinessRules.Scanning.Transport;

namespace BusinessRules.Antispam
{
    /// <summary>
    /// This interface describes a generic antispam message.
    /// </summary>
    public interface IAntispamMessage : ISmtpTransportMessage
    {
        /// <summary>
        /// Gets or sets a value indicating whether the connection is trusted.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the connection is trusted; otherwise, <c>false</c>.
        /// </value>
        bool IsTrustedConnector { get; set; }

        /// <summary>
        /// Gets or sets the SCL (spam confidence level).
        /// </summary>
        /// <value>
        /// The SCL.
        /// </value>
        /// <remarks>
        /// This value is encoded as a string because it is only used within string comparisons.
        /// </remarks>
        string Scl { get; set; }

        /// <summary>
        /// Gets or sets a string representation of the accepted domains for this particular message.
        /// </summary>
        /// <remarks>
        /// Multiple domains are separated by a ';'.
        /// </remarks>
        string AcceptedDomains { get; set; }
    }
}
