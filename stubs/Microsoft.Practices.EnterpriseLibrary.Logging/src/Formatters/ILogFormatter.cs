// Stand-in for Enterprise Library Logging: ILogFormatter, turns a LogEntry into text.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    public interface ILogFormatter
    {
        string Format(LogEntry log);
    }
}
