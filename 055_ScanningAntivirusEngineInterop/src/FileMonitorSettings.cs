namespace Scanning.Antivirus.Engine.Interop
{
    using System;

    using Enterprise.Common;
    using Enterprise.Common.Interop;

    /// <summary>
    /// File Monitor settings.
    /// </summary>
    [MonitorType(MonitorType.File)]
    public class FileMonitorSettings : MonitorSettings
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
        /// Maximal size of a monitored file for scan.
        /// </summary>
        public int SizeLimit { get; set; }

        /// <summary>
        /// Exceptions mask for a list of unscannable mediatypes.
        /// </summary>
        public string ExcludeMask { get; set; }

        /// <summary>
        /// Mask for a list of scannable mediatypes
        /// </summary>
        public string IncludeMask { get; set; }

        /// <summary>
        /// File monitor mode.
        /// </summary>
        public FileMonitorMode Mode { get; set; }

        /// <summary>
        /// Gets the file monitor specific settings structure type.
        /// </summary>
        internal override Type NativeStructureType
        {
            get
            {
                return typeof(FileMonitorSettingsUnsafe);
            }
        }

        /// <summary>
        /// Returns self as FileMonitorSettings structure.
        /// </summary>
        /// <returns>The settings structure.</returns>
        internal override object GetNativeStructure()
        {
            // Timeout goes to whole milliseconds through a double; fractions are dropped, and a
            // negative or very large TimeSpan does not map to a sensible unsigned value.
            return new FileMonitorSettingsUnsafe()
                {
                    MonitorSettings = this.CreateMonitorSettings(),
                    ScanningMode = this.ScanningMode,
                    CleaningMode = this.CleaningMode,
                    Timeout = (uint)this.Timeout.TotalMilliseconds,
                    SizeLimit = (uint)this.SizeLimit,
                    ExcludeMask = this.ExcludeMask,
                    IncludeMask = this.IncludeMask,
                    Mode = this.Mode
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

            // Safe to cast after CheckNativeType, which requires exactly this structure type.
            var settings = (FileMonitorSettingsUnsafe)data;
            this.UserContext = settings.MonitorSettings.UserContext;
            this.ScanningMode = settings.ScanningMode;
            this.CleaningMode = settings.CleaningMode;
            // Milliseconds are cast to int, so a native value above int.MaxValue becomes negative;
            // 1500 gives a TimeSpan of 1.5 seconds.
            this.Timeout = new TimeSpan(0, 0, 0, 0, (int)settings.Timeout);
            // A native limit above int.MaxValue reads back as a negative number.
            this.SizeLimit = (int)settings.SizeLimit;
            this.ExcludeMask = settings.ExcludeMask;
            this.IncludeMask = settings.IncludeMask;
            this.Mode = settings.Mode;
        }
    }
}
