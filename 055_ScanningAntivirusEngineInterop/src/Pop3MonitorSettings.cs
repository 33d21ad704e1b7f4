namespace Scanning.Antivirus.Engine.Interop
{
    using System;

    using Enterprise.Common;

    /// <summary>
    /// POP3 Monitor settings.
    /// </summary>
    [MonitorType(MonitorType.Pop3)]
    public class Pop3MonitorSettings : MonitorSettings
    {
        /// <summary>
        /// Scanning mode.
        /// </summary>
        public ScanningMode ScanningMode { get; set; }

        /// <summary>
        /// Cleaning mode.
        /// </summary>
        public CleaningMode CleaningMode { get; set; }

        /// <summary>
        /// Scan timeout for every monitored object.
        /// </summary>
        public TimeSpan Timeout { get; set; }

        /// <summary>
        /// Indicates whether only mail traffic from mail hosts should be monitored 
        /// (indicated by the mhost.dat database), or from all host.
        /// </summary>
        public bool OnlyIncomingMail { get; set; }

        /// <summary>
        /// Gets the POP3 specific settings structure type.
        /// </summary>
        internal override Type NativeStructureType
        {
            get
            {
                return typeof(Pop3MonitorSettingsUnsafe);
            }
        }

        /// <summary>
        /// Gets the native structure.
        /// </summary>
        /// <returns>The unmanaged POP3 monitor settings structure.</returns>
        internal override object GetNativeStructure()
        {
            // Timeout goes to whole milliseconds, so 2.5 seconds becomes 2500 and sub-millisecond
            // parts are lost.
            return new Pop3MonitorSettingsUnsafe()
                {
                    MonitorSettings = this.CreateMonitorSettings(),
                    CleaningMode = this.CleaningMode,
                    ScanningMode = this.ScanningMode,
                    OnlyIncomingMail = this.OnlyIncomingMail,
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

            var settings = (Pop3MonitorSettingsUnsafe)data;
            this.UserContext = settings.MonitorSettings.UserContext;
            this.ScanningMode = settings.ScanningMode;
            this.CleaningMode = settings.CleaningMode;
            // The unsigned millisecond value is cast to int, so values above int.MaxValue turn
            // negative.
            this.Timeout = new TimeSpan(0, 0, 0, 0, (int)settings.Timeout);
            this.OnlyIncomingMail = settings.OnlyIncomingMail;
        }
    }
}
