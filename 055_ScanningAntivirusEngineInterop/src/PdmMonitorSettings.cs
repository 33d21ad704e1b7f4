namespace Scanning.Antivirus.Engine.Interop
{
    using System;

    using Enterprise.Common;

    /// <summary>
    /// PDM Monitor settings.
    /// </summary>
    [MonitorType(MonitorType.Pdm)]
    public class PdmMonitorSettings : MonitorSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether the Local System account should be monitored.
        /// </summary>
        public bool MonitorLocalSystem { get; set; }

        /// <summary>
        /// Gets the PDM specific settings structure type.
        /// </summary>
        internal override Type NativeStructureType
        {
            get
            {
                return typeof(PdmMonitorSettingsUnsafe);
            }
        }

        /// <summary>
        /// Packs the settings to native structure.
        /// </summary>
        /// <returns>Unmanaged PDM monitor setting structure.</returns>
        internal override object GetNativeStructure()
        {
            // Only the shared header and one flag are marshalled for this monitor.
            return new PdmMonitorSettingsUnsafe()
                {
                    MonitorSettings = this.CreateMonitorSettings(),
                    MonitorLocalSystem = this.MonitorLocalSystem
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

            var settings = (PdmMonitorSettingsUnsafe)data;
            // Both fields are taken from the native copy; other header fields are not read back.
            this.MonitorLocalSystem = settings.MonitorLocalSystem;
            this.UserContext = settings.MonitorSettings.UserContext;
        }
    }
}
