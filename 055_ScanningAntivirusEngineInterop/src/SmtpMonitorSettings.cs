namespace Scanning.Antivirus.Engine.Interop
{
    using System;

    using Enterprise.Common;
    using Enterprise.Common.Interop;

    /// <summary>
    /// SMTP Monitor settings.
    /// </summary>
    [MonitorType(MonitorType.Smtp)]
    public class SmtpMonitorSettings : MonitorSettings
    {

        /// <summary>
        /// Gets the SMTP specific settings structure type.
        /// </summary>
        internal override Type NativeStructureType
        {
            get
            {
                return typeof(SmtpMonitorSettingsUnsafe);
            }
        }

        /// <summary>
        /// Gets the native structure.
        /// </summary>
        /// <returns>The unmanaged settings structure.</returns>
        internal override object GetNativeStructure()
        {
            // This structure carries only the shared header; the user context is the sole setting
            // this monitor round-trips.
            return new SmtpMonitorSettingsUnsafe()
                {
                    MonitorSettings = this.CreateMonitorSettings()
                };
        }

        /// <summary>
        /// Loads the configuration from unmanaged settings data.
        /// </summary>
        /// <param name="data">Setting data as unmanaged structure.</param>
        internal override void LoadFromNativeStructure(object data)
        {
            // The null check comes before the type check because CheckNativeType calls GetType on
            // the data.
            Guard.CheckNotNull(data, "data");
            this.CheckNativeType(data, "data");

            // The cast is valid only after CheckNativeType has passed.
            this.UserContext = ((SmtpMonitorSettingsUnsafe)data).MonitorSettings.UserContext;
        }
    }
}
