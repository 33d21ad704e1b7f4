/*
 * Hands out saveable objects that are all built from one shared argument bundle, so every object
 * created uses the same inserter, parser and clock.
 */
using QuarantineBackup.Adapters.LegacyInterop;
using Enterprise.Common;

namespace QuarantineBackup.Adapters.AdaptersImplementation
{
    internal class BackupObjectInserter : IBackupObjectInserter
    {
		private readonly SaveableObjectArguments _saveableObjectArguments;
        
        public BackupObjectInserter(SaveableObjectArguments saveableObjectArguments)
        {
            AdvancedGuard.CheckValuesNotNull(new {saveableObjectArguments});
            _saveableObjectArguments = saveableObjectArguments;
        }

        public ISaveableObject CreateSaveableObject()
        {
            // Each call returns a new SaveableObject, but all of them share the same arguments
            // instance passed to the constructor.
            return new SaveableObject(_saveableObjectArguments);
        }
    }
}
