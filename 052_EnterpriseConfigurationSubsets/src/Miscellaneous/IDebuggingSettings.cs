/*
 * File-stored debugging switches. Crash dumps default to true, and the simulated-exception switch
 * has no default attribute. The memory threshold defaults to 1900 and has no range validator.
 */
using Enterprise.Configuration.Storage;

namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    [FileStored]
    public interface IDebuggingSettings
    {
        [DefaultPropertyValue(true)]
        bool CreateCrashDumpOnUnhandledExceptions { get; set; }

        bool SimulateUnhandledExceptionSoonAfterServiceStart { get; set; }

        [DefaultPropertyValue(1900)]
        int ThrowOutOfMemoryIfVirtualMemorySizeExceedsThisNumberOfMegabytes { get; set; }
    }
}
