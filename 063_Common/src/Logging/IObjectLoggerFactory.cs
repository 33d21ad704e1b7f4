using Enterprise.Common.Logging;

namespace Common.Logging
{
    /// <summary>
    /// Creates the object loggers of a component.
    /// </summary>
    public interface IObjectLoggerFactory
    {
        IObjectLogger<T> Create<T>(string componentName, IComponentLogger componentLogger) where T : struct;
    }
}
