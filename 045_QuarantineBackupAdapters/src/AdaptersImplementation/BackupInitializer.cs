/*
 * Gives the factory an initializer instance whose setup scripts are only a settable enumerator
 * kept for callers.
 */
using System.Collections.Generic;
using System.Collections;
using QuarantineBackup.Adapters.LegacyInterop;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
    public class BackupInitializer : IBackupInitializer
    {
        public IEnumerator SetupScripts { get; set; }

        public void SetupDatabase() {}
    }
}
