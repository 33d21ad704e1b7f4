// Stand-in for the native statistics server (StatsServerPs): one request of the requests XML
// ("requests/request"): the component it reads, its fixed keys, and either the keys it groups by
// (request_type 0) or the counter or accumulator whose top N items it returns (request_type 1).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace StatsServerPs.Interop
{
    internal sealed class StatsRequest
    {
        public string Id { get; private set; }

        public string ComponentName { get; private set; }

        /// <summary>
        /// Key name and value; a key given more than once matches any of its values.
        /// </summary>
        public List<KeyValuePair<string, string>> FixedKeys { get; private set; }

        public bool IsTop { get; private set; }

        public List<string> GroupingKeys { get; private set; }

        public string TopName { get; private set; }

        public int TopCount { get; private set; }

        public static List<StatsRequest> Parse(string requestsXml)
        {
            return ComponentFormat.ParseList(requestsXml, "requests", "request").Select(Parse).ToList();
        }

        private static StatsRequest Parse(XElement request)
        {
            var type = ((string)request.Element("request_type") ?? string.Empty).Trim();
            if (type != "0" && type != "1")
            {
                throw new FormatException("Unknown request_type '" + type + "'.");
            }

            var result = new StatsRequest
            {
                Id = (string)request.Attribute("id"),
                ComponentName = ((string)request.Element("component_name") ?? string.Empty).Trim(),
                // The key lists are XML documents held as the text of their elements.
                FixedKeys = ParseList(request.Element("fixed_keys"))
                    .Select(key => new KeyValuePair<string, string>(key.Name.LocalName, key.Value))
                    .ToList(),
                IsTop = type == "1",
                GroupingKeys = ParseList(request.Element("grouping_keys")).Select(key => key.Name.LocalName).ToList(),
                TopName = ((string)request.Element("top_name") ?? string.Empty).Trim(),
            };
            if (string.IsNullOrEmpty(result.Id))
            {
                throw new FormatException("A request has no id.");
            }
            if (result.IsTop)
            {
                result.TopCount = int.Parse((string)request.Element("top_n") ?? string.Empty, NumberStyles.Integer, CultureInfo.InvariantCulture);
            }

            return result;
        }

        private static IEnumerable<XElement> ParseList(XElement list)
        {
            if (list == null || string.IsNullOrWhiteSpace(list.Value))
            {
                return Enumerable.Empty<XElement>();
            }

            return XDocument.Parse(list.Value).Root.Elements();
        }
    }
}
