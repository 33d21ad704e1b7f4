namespace BackupServices.Utilities
{
    /// <summary>
    /// Values for the analysis email. StoreObjectInAttachmentName is also the description fallback
    /// for objects that have no name.
    /// </summary>
    public class SendForAnalysisSettings
    {
        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        /// <value>The email address.</value>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the subject.
        /// </summary>
        /// <value>The subject.</value>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>The body.</value>
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets the attachment submissions name.
        /// </summary>
        /// <value>The name of the attachment submissions.</value>
        public string StoreObjectInAttachmentName { get; set;}
    }
}
