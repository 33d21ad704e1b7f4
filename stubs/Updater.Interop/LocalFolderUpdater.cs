// Stand-in for the native updater engine (Updater.Interop): it cannot download, as there is no
// network here. It "updates" from a folder source by copying its base files into the working
// directory; a remote source (a URL, or a path that cannot be reached) is reported unreachable.
using System;
using System.IO;
using System.Linq;
using Updater.Interop;

namespace Updater
{
    internal sealed class LocalFolderUpdater : IUpdater, ILocalBases
    {
        /// <summary>
        /// Names that end so are the licence blacklists among the bases.
        /// </summary>
        private const string BlacklistExtension = ".blst";

        private readonly string _workingDirectory;
        private volatile bool _cancelRequested;
        private volatile int _percentage;

        public LocalFolderUpdater(ApplicationSettings applicationSettings)
        {
            if (applicationSettings == null || string.IsNullOrEmpty(applicationSettings.WorkingDirectory))
            {
                throw new ArgumentException("The working directory is not set.", "applicationSettings");
            }

            _workingDirectory = applicationSettings.WorkingDirectory;
        }

        public ILocalBases Working
        {
            get { return this; }
        }

        public int Percentage
        {
            get { return _percentage; }
        }

        public int DownloadedFiles { get; private set; }

        public ResultCode Update(UpdateSettings updateSettings)
        {
            _cancelRequested = false;
            _percentage = 0;
            DownloadedFiles = 0;

            // The vendor's default sources are remote servers, which cannot be reached here.
            if (updateSettings.DefaultSourcesUsage == DefaultSourcesUsage.UseDefaultSourcesDeniedUsingOthers)
            {
                return ResultCode.CantLoadDownloadManifest;
            }

            var result = ResultCode.CantLoadDownloadManifest;
            foreach (var source in updateSettings.Sources ?? new string[0])
            {
                if (IsRemote(source) || !Directory.Exists(source))
                {
                    continue;
                }

                var files = Directory.GetFiles(source);
                if (files.Length == 0)
                {
                    result = ResultCode.ManifestFileIsMissing;
                    continue;
                }

                return CopyBases(files);
            }

            return result;
        }

        public void Cancel()
        {
            _cancelRequested = true;
        }

        public bool CheckLocalBases()
        {
            if (!Directory.Exists(_workingDirectory))
            {
                return false;
            }

            var files = Directory.GetFiles(_workingDirectory);
            try
            {
                foreach (var file in files)
                {
                    using (File.OpenRead(file))
                    {
                    }
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }

            return files.Length > 0;
        }

        /// <summary>
        /// The time of the newest base file; no bases is an error, which the engine reports through
        /// COM as a failed call.
        /// </summary>
        public DateTime GetUpdateDate()
        {
            if (!CheckLocalBases())
            {
                throw new System.Runtime.InteropServices.COMException("No bases in " + _workingDirectory + ".");
            }

            return Directory.GetFiles(_workingDirectory).Max(file => File.GetLastWriteTimeUtc(file));
        }

        /// <summary>
        /// File names relative to the working directory.
        /// </summary>
        public string[] GetBlacklistFiles()
        {
            if (!Directory.Exists(_workingDirectory))
            {
                return new string[0];
            }

            return Directory.GetFiles(_workingDirectory, "*" + BlacklistExtension).Select(Path.GetFileName).ToArray();
        }

        public void Dispose()
        {
        }

        private static bool IsRemote(string source)
        {
            Uri uri;
            return string.IsNullOrEmpty(source)
                || (Uri.TryCreate(source, UriKind.Absolute, out uri) && !uri.IsFile)
                || source.StartsWith(@"\\", StringComparison.Ordinal);
        }

        private ResultCode CopyBases(string[] files)
        {
            try
            {
                Directory.CreateDirectory(_workingDirectory);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return ResultCode.BasesFolderNotAccessable;
            }

            for (var i = 0; i < files.Length; i++)
            {
                if (_cancelRequested)
                {
                    return ResultCode.Cancelled;
                }

                var target = Path.Combine(_workingDirectory, Path.GetFileName(files[i]));
                try
                {
                    if (!File.Exists(target) || !File.ReadAllBytes(target).SequenceEqual(File.ReadAllBytes(files[i])))
                    {
                        File.Copy(files[i], target, true);
                        File.SetLastWriteTimeUtc(target, File.GetLastWriteTimeUtc(files[i]));
                        DownloadedFiles++;
                    }
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    return ResultCode.CantSaveFileToNewLocation;
                }

                _percentage = (i + 1) * 100 / files.Length;
            }

            return ResultCode.NoError;
        }
    }
}
