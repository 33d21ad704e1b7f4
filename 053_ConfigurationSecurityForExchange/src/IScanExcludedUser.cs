namespace Configuration.SecurityForExchange
{
    using Enterprise.Configuration.Storage;

    /// <summary>
    /// Describes user email address, need to be excluded from MAPI scanning.
    /// </summary>
    /// <remarks>This is a file-stored subset because exporting of excluded emails may be complicated.</remarks>
    [FileStored]
    public interface IScanExcludedUser
    {
        /// <summary>
        /// Email of the user who is excluded.
        /// </summary>
        string Email { get; set; }

        /// <summary>
        /// Display name of the user who is excluded.
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// Display name of the group to which the user belongs.
        /// </summary>
        string SecurityGroupName { get; set; }
    }
}
