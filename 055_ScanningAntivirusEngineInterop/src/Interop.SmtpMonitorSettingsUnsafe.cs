/*
 * SMTP monitor settings carry nothing beyond the shared monitor header.
 */
namespace Scanning.Antivirus.Engine.Interop
{
    internal struct SmtpMonitorSettingsUnsafe
    {
        public MonitorSettingsUnsafe MonitorSettings;
    }
}
