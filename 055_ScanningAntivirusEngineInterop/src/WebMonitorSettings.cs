namespace Scanning.Antivirus.Engine.Interop
{
    using System;

    using Enterprise.Common;

    /// <summary>
    /// Web Monitor settings.
    /// </summary>
    [MonitorType(MonitorType.Web)]
    public class WebMonitorSettings : MonitorSettings
    {
        /// <summary>
        /// Gets or sets the scan timeout for every running scanning.
        /// </summary>
        public TimeSpan Timeout { get; set; }

        /// <summary>
        /// Gets the Web Monitor specific settings structure type.
        /// </summary>
        internal override Type NativeStructureType
        {
            get
            {
                return typeof(WebMonitorSettingsUnsafe);
            }
        }

        /// <summary>
        /// Gets the unmanaged Web Monitor settings structure.
        /// </summary>
        /// <returns>The native Web Monitor settings structure.</returns>
        internal override object GetNativeStructure()
        {
            // Timeout goes to whole milliseconds; a negative TimeSpan does not map to a sensible
            // unsigned value.
            return new WebMonitorSettingsUnsafe()
            {
                MonitorSettings = this.CreateMonitorSettings(),
                Timeout = (uint)this.Timeout.TotalMilliseconds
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

            var settings = (WebMonitorSettingsUnsafe)data;
            this.UserContext = settings.MonitorSettings.UserContext;
            // The unsigned millisecond count is cast to int, so values above int.MaxValue become
            // negative.
            this.Timeout = new TimeSpan(0, 0, 0, 0, (int)settings.Timeout);
        }
    }
}
