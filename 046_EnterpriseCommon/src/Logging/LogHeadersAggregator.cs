using System;
using System.Collections;
using System.Text;


namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Helper class that aggregates log headers strings.
    /// </summary>
    public class LogHeadersAggregator
    {
        /// <summary>
        /// Any sequence is accepted; each item produces one line of text.
        /// </summary>
        readonly IEnumerable _logHeaders;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogHeadersAggregator"/> class.
        /// </summary>
        /// <param name="logHeaders"></param>
        public LogHeadersAggregator(IEnumerable logHeaders)
        {
            AdvancedGuard.CheckValuesNotNull(logHeaders);

            _logHeaders = logHeaders;
        }


        /// <summary>
        /// Converts the value of this instance to a <see cref="T:System.String"/>.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            foreach (object item in _logHeaders)
            {
                // A null item throws NullReferenceException. An empty sequence gives an empty
                // string.
                builder.AppendLine(item.ToString());
            }
            return builder.ToString();
        }
    }
}
