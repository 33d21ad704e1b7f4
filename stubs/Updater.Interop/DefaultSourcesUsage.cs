// Stand-in for the native updater engine's COM interop (Updater.Interop): whether the vendor's
// default sources or the sources listed in UpdateSettings are used.
namespace Updater
{
    public enum DefaultSourcesUsage
    {
        /// <summary>
        /// The vendor's default sources only; the listed sources are denied.
        /// </summary>
        UseDefaultSourcesDeniedUsingOthers,

        /// <summary>
        /// The listed sources only; the default sources are ignored.
        /// </summary>
        UseDefaultSourcesIgnoringOthers
    }
}
