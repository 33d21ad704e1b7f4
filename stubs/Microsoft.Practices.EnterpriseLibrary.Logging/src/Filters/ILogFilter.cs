// Stand-in for Enterprise Library Logging: ILogFilter, a filter every entry must pass before the
// LogWriter routes it.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.Filters
{
    public interface ILogFilter
    {
        /// <summary>
        /// True when the entry may be logged.
        /// </summary>
        bool Filter(LogEntry log);
    }
}
