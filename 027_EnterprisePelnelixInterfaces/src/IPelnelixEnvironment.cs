/*
 * Resolves a named environment variable, returning success and the value.
 */
namespace Enterprise.Pelnelix.Interfaces
{
    public interface IPelnelixEnvironment
    {
        bool ExpandEnvironmentVariable(string variableName, out string result);
    }
}
