namespace BackupServices.ClientFacade
{
    /// <summary>
    /// Represents type of an object being backed-up.
    /// Note: INCLUDE NEW TYPES AT THE END OF THE ENUMERATION!
    /// </summary>
    public enum BackupObjectType
    {
        /// <summary>
        /// Values are positional; new types must go at the end.
        /// </summary>
        Message,
        MessageBody,
        Attachment,

        // The names the backup services (026) and the antispam rules (012) use for the types above.
        WholeEmail = Message,
        Email = Message,
        MessageAttachment = Attachment,
    }
}
