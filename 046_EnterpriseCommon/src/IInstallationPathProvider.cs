namespace Enterprise.Common
{
    /// <summary>
    ///     Provides installation path, depending on runtime environment (32 bit|64 bit)
    /// </summary>
    public interface IInstallationPathProvider
    {
        /// <summary>
        ///     Returns installation path
        /// </summary>
        string InstallationPath { get; }
    }
}
