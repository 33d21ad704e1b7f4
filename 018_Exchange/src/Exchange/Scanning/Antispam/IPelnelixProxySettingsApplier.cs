namespace Exchange.Scanning.Antispam
{
    /// <summary>
    /// RestartMoebius calls this before it stops and restarts the component.
    /// </summary>
    public interface IPelnelixProxySettingsApplier
    {
        /// <summary>
        /// Updates settings according to current configuration.
        /// </summary>
        void UpdatePelnelixProxySettings();
    }
}
