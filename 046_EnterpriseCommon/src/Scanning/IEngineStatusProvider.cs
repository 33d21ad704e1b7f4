/*
 * Exposes a single flag telling whether the engine is in normal mode.
 */
namespace Enterprise.Common.Scanning
{
    public interface IEngineStatusProvider
    {
        bool IsInNormalMode { get; }
    }
}
