// Stand-in for the MMC 3.0 SDK: the registration data of a snap-in class.
using System;

namespace Microsoft.ManagementConsole
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SnapInSettingsAttribute : Attribute
    {
        public SnapInSettingsAttribute(string guid)
        {
            Guid = guid;
        }

        public string Guid { get; private set; }

        public string Vendor { get; set; }

        public string Description { get; set; }

        public string DisplayName { get; set; }

        public string ConfigurationFile { get; set; }
    }
}
