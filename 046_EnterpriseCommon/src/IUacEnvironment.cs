/*
 * Contract exposing one flag that tells whether UAC is enabled.
 */
namespace Enterprise.Common
{
    public interface IUacEnvironment
    {
        bool IsUacEnabled { get; }
    }
}
