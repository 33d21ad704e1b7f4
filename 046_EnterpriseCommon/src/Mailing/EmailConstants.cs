namespace Enterprise.Common.Mailing
{
    /// <summary>
    /// Helper type that defines const values that used to operate with EMail parameter of Report.
    /// </summary>
    public static class EmailConstants
    {
        #region Public members.
        /// <summary>
        /// Gets EMail addresses separator.
        /// </summary>
        public const char EmailSeparator = ';';
        /// <summary>
        /// Gets EMail addresses separator as string.
        /// </summary>
        public static readonly string EmailSeparatorString = new string(';', 1);
        #endregion // Public members.
    }
}
