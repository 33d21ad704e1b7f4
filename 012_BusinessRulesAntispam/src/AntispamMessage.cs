using BusinessRules.Scanning.Transport;

namespace BusinessRules.Antispam
{
    /// <summary>
    /// This class represents an antispam message.
    /// </summary>
    public class AntispamMessage : TransportMessage, IAntispamMessage
    {
        /// <summary>
        /// Gets or sets the session hello domain.
        /// </summary>
        /// <value>
        /// The session hello domain.
        /// </value>
        public string SessionHelloDomain { get; set; }

        /// <summary>
        /// Gets or sets the session remote address.
        /// </summary>
        /// <value>
        /// The session remote address.
        /// </value>
        public string SessionClientAddress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the connection is trusted.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the connection is trusted; otherwise, <c>false</c>.
        /// </value>
        public bool IsTrustedConnector { get; set; }

        /// <summary>
        /// Gets or sets the SCL (spam confidence level).
        /// </summary>
        /// <value>
        /// The SCL.
        /// </value>
        /// <remarks>
        /// This value is encoded as a string because it is only used within string comparisons.
        /// </remarks>
        public string Scl { get; set; }
        
        /// <summary>
        /// Gets or sets a string representation of the accepted domains for this particular message.
        /// </summary>
        /// <remarks>
        /// Multiple domains are separated by a ';'.
        /// </remarks>
        public string AcceptedDomains { get; set; }
    }
}
