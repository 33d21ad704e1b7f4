// Stand-in for Enterprise Library Logging: TextFormatter, fills a template's tokens from a
// LogEntry. Tokens: {message}, {timestamp}, {severity}, {category}, {win32ThreadId}; any other
// text is kept as it is.
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    public class TextFormatter : ILogFormatter
    {
        private static readonly Regex Token = new Regex(@"\{(\w+)\}");

        private readonly string _template;

        public TextFormatter(string template)
        {
            _template = template ?? string.Empty;
        }

        public string Format(LogEntry log)
        {
            // One pass over the template, so token-like text inside the values stays as it is.
            return Token.Replace(_template, match => GetValue(match.Groups[1].Value, log) ?? match.Value);
        }

        private static string GetValue(string token, LogEntry log)
        {
            switch (token)
            {
                case "message":
                    return log.Message ?? string.Empty;
                case "timestamp":
                    return log.TimeStamp.ToString(CultureInfo.CurrentCulture);
                case "severity":
                    return log.Severity.ToString();
                case "category":
                    return log.Categories == null ? string.Empty : string.Join(", ", log.Categories);
                case "win32ThreadId":
                    return log.Win32ThreadId;
                default:
                    return null;
            }
        }
    }
}
