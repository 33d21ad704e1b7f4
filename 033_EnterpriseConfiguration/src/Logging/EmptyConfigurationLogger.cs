/*
 * Logger whose corrupted-subset report does nothing and leaves no trace.
 */
namespace Enterprise.Configuration.Logging
{
    public sealed class EmptyConfigurationLogger : IConfigurationLogger
    {
        public void LogSubsetIsCorrupted(string serializedSubsetContent)
        { }
    }
}
