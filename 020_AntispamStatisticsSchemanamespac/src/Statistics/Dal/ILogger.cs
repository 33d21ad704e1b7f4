using System;

namespace Statistics.Dal
{
    /// <summary>
    /// Receives the SQL of each named select; the text is built only when the logger calls getSql.
    /// </summary>
    public interface ILogger
    {
        void LogSelectRequestSql(string component, string request, Func<string> getSql);
    }
}
