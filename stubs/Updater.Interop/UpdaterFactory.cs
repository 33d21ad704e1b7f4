// Stand-in for the native updater engine's COM interop (Updater.Interop): the coclass that
// creates the engine stand-in.
using System.Runtime.InteropServices;

namespace Updater
{
    [ComVisible(true)]
    [Guid("FCDEA907-275B-40DA-8B6A-A0A8F2220479")]
    public class UpdaterFactory : IUpdaterFactory
    {
        public IUpdater CreateUpdater(ApplicationSettings applicationSettings)
        {
            return new LocalFolderUpdater(applicationSettings);
        }
    }
}
