namespace Scanning.Antivirus.Engine.Interop
{
    using System;
    using System.Runtime.InteropServices;

    using Enterprise.Common;
    using Enterprise.Common.Interop;

    /// <summary>
    /// Encase settings for monitor of certain type.
    /// </summary>
    public abstract class MonitorSettings
    {
        /// <summary>
        /// User context to be passed to callback.
        /// </summary>
        public IntPtr UserContext { get; set; }

        /// <summary>
        /// Gets the type of <see cref="Type"/> that encases the settings.
        /// </summary>
        public MonitorType MonitorType
        {
            // Resolved through reflection on every read, so a subclass without a
            // MonitorTypeAttribute throws here rather than at construction.
            get { return MonitorSettings.GetMonitorType(this.GetType()); }
        }

        /// <summary>
        /// Abstract property that can be overridden to return actual native settings structure.
        /// </summary>
        internal abstract Type NativeStructureType { get; }

        /// <summary>
        /// Creates the monitor setting structure with which every settings structure shoud start.
        /// </summary>
        /// <returns>Newly allocated monitor settings structure.</returns>
        internal MonitorSettingsUnsafe CreateMonitorSettings()
        {
            // This header leads every native settings structure; its size field is the size of the
            // whole derived structure, not of the header alone, so the engine can tell which
            // layout it was given.
            return new MonitorSettingsUnsafe()
                       {
                           SettingsStructSize =
                               (uint)Marshal.SizeOf(this.NativeStructureType),
                           Type = this.MonitorType,
                           UserContext = this.UserContext
                       };
        }

        /// <summary>
        /// Check that native mode is the right type.
        /// </summary>
        /// <param name="data">The native data structure.</param>
        /// <param name="argumentName">How do we have to call the data structure argument.</param>
        internal void CheckNativeType(object data, string argumentName)
        {
            // Exact type match only: a derived or boxed structure of another monitor is rejected
            // before the cast in the caller can fail.
            if (!data.GetType().Equals(this.NativeStructureType))
            {
                throw new ArgumentException(
                    string.Format(
                        "Argument is of wrong type. {0} is required",
                        this.NativeStructureType),
                    argumentName);
            }
        }

        /// <summary>
        /// Return the monitor type code according to the monitor settings class.
        /// </summary>
        /// <param name="type">The monitor settings class to get the type of.</param>
        /// <returns>Monitor type code.</returns>
        public static MonitorType GetMonitorType(Type type)
        {
            Guard.GetNotNull(type, "type");
            // Inherit is false, so a subclass of a decorated settings class must carry its own
            // attribute.
            var attributes = type.GetCustomAttributes(typeof(MonitorTypeAttribute), false);
            if (attributes.Length == 0)
            {
                throw new ArgumentException(
                    string.Format(
                        "Type {0} is not decorated with MonitorTypeAttribue.",
                        type));
            }

            // AllowMultiple is false on the attribute, so the first entry is the only one.
            return ((MonitorTypeAttribute)attributes[0]).MonitorType;
        }

        /// <summary>
        /// Createa native structure for the settings.
        /// </summary>
        /// <returns>The settings structure.</returns>
        internal abstract object GetNativeStructure();

        /// <summary>
        /// Loads the configuration from unmanaged settings data.
        /// </summary>
        /// <param name="data">Setting data as unmanaged structure.</param>
        internal abstract void LoadFromNativeStructure(object data);
    }
}
