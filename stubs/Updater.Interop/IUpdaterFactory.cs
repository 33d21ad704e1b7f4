// Stand-in for the native updater engine's COM interop (Updater.Interop): the engine's factory
// and the updater it creates for one application.
using System;
using Updater.Interop;

namespace Updater
{
    public interface IUpdaterFactory
    {
        IUpdater CreateUpdater(ApplicationSettings applicationSettings);
    }

    public interface IUpdater : IDisposable
    {
        /// <summary>
        /// The bases in the working directory.
        /// </summary>
        ILocalBases Working { get; }

        /// <summary>
        /// Percentage of the running update.
        /// </summary>
        int Percentage { get; }

        /// <summary>
        /// Number of files the last update brought into the working directory.
        /// </summary>
        int DownloadedFiles { get; }

        /// <summary>
        /// Updates the bases and returns when done.
        /// </summary>
        ResultCode Update(UpdateSettings updateSettings);

        /// <summary>
        /// Asks the running update to stop; it then ends with Cancelled.
        /// </summary>
        void Cancel();
    }

    public interface ILocalBases
    {
        bool CheckLocalBases();

        DateTime GetUpdateDate();

        string[] GetBlacklistFiles();
    }
}
