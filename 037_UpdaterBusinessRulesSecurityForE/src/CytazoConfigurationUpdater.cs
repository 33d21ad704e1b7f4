/*
 * Tracks the last-write times of five configuration files in the bases directory. When any of them
 * has changed since last recorded, it sends the changed file names to the service locator under
 * the "CYTAZO" component. Times are recorded at construction and again after each report returns,
 * so a given change is reported only once.
 */
using System;
using System.IO;
using System.Linq;
using Enterprise.Common;
using Enterprise.Pelnelix.Interfaces;
using Exchange.Scanning.Antispam;

namespace Updater.BusinessRules.SecurityForExchange
{
    public class CytazoConfigurationUpdater : ICytazoConfigurationUpdater
    {
        public CytazoConfigurationUpdater(string basesDirectory, IPelnelixServiceLocator renviliaPelnelixServiceLocator)
        {
            AdvancedGuard.CheckValuesNotNull(renviliaPelnelixServiceLocator, basesDirectory);
            _renviliaPelnelixServiceLocator = renviliaPelnelixServiceLocator;

            // Only these file names are watched; other files in the directory are ignored.
            string[] versionedFileNames = new[] {"cytazo_client.xml", "cytazo_client.xms", "ksncliwin32keys.dat", "ksnhelper.xml", "ksnhelper.xms"};

            _versionedFiles = versionedFileNames.Select(versionedFileName => new VersionedFile(Path.Combine(basesDirectory, versionedFileName))).ToArray();
        }

        public void UpdateCytazoConfiguration()
        {
            // A file counts as changed when its current UTC write time differs from the recorded
            // one, whether newer or older.
            var modifiedVersionedFiles = _versionedFiles.Where(versionedFile => versionedFile.IsFileVersionChanged).ToArray();
            string[] updatedFileNames = modifiedVersionedFiles.Select(versionedFile => Path.GetFileName(versionedFile.FilePath)).ToArray();

            // With nothing changed, the locator is not called and no times are re-recorded.
            if (!updatedFileNames.Any())
            {
                return;
            }

            _renviliaPelnelixServiceLocator.UpdateComponentFiles("CYTAZO", updatedFileNames);

            // Every file is re-recorded, not just the changed ones. If UpdateComponentFiles
            // throws, nothing is recorded, and the same files are reported on the next call.
            foreach (VersionedFile versionedFile in _versionedFiles)
            {
                versionedFile.SaveFileVersion();
            }
        }

        private class VersionedFile
        {
            private readonly String _filePath;
            private DateTime _fileModificationTime;

            public VersionedFile(string filePath)
            {
                _filePath = filePath;
                SaveFileVersion();
            }

            public String FilePath
            {
                get { return _filePath; }
            }

            public Boolean IsFileVersionChanged
            {
                get { return FileModificationTime != _fileModificationTime; }
            }

            public void SaveFileVersion()
            {
                _fileModificationTime = FileModificationTime;
            }

            private DateTime FileModificationTime
            {
                // For a missing file, GetLastWriteTimeUtc returns a fixed placeholder time instead
                // of throwing, so a file that appears or disappears counts as changed.
                get { return File.GetLastWriteTimeUtc(_filePath); }
            }
        }

        private readonly IPelnelixServiceLocator _renviliaPelnelixServiceLocator;
        private readonly VersionedFile[] _versionedFiles;
    }
}
