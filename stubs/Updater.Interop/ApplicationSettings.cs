// Stand-in for the native updater engine's COM interop (Updater.Interop): the settings of the
// application whose bases are updated. The engine stand-in works in WorkingDirectory.
using System;

namespace Updater
{
    public class ApplicationSettings
    {
        public string WorkingDirectory { get; set; }

        public string KeyFilesDirectory { get; set; }

        public Guid InstallationIdentifier { get; set; }

        public string SerialNumber { get; set; }
    }
}
