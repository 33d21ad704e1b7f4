namespace BusinessRules.Antispam
{
    /// <summary>
    /// This class represents the new header names.
    /// </summary>
    public class NewHeaderNames
    {
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public string Version { get; set; }
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public string Status { get; set; }
        /// <summary>
        /// Gets or sets the method.
        /// </summary>
        /// <value>
        /// The method.
        /// </value>
        public string Method { get; set; }
        /// <summary>
        /// Gets or sets the rate.
        /// </summary>
        /// <value>
        /// The rate.
        /// </value>
        public string Rate { get; set; }
        /// <summary>
        /// Gets or sets the info.
        /// </summary>
        /// <value>
        /// The info.
        /// </value>
        public string Info { get; set; }
        /// <summary>
        /// Gets or sets the interceptor status.
        /// </summary>
        /// <value>
        /// The interceptor status.
        /// </value>
        public string InterceptorStatus { get; set; }
    }
}
