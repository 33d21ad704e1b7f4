// Stand-in for the native statistics server (StatsServerPs): one component of the statistics
// format XML ("statsformat/component"): its keys (string or enum with named items), its counters
// (one per put), its accumulators (summed values) and its grouping steps in minutes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace StatsServerPs.Interop
{
    internal sealed class ComponentFormat
    {
        public string Name { get; private set; }

        public List<string> Keys { get; private set; }

        /// <summary>
        /// Enum keys: item name to its number, as the format lists them.
        /// </summary>
        public Dictionary<string, Dictionary<string, int>> EnumItems { get; private set; }

        public List<string> Counters { get; private set; }

        public List<string> Accumulators { get; private set; }

        /// <summary>
        /// Counters first, then accumulators: the order of the values a row holds.
        /// </summary>
        public List<string> Values { get; private set; }

        /// <summary>
        /// The finest grouping step in 100 ns units (1 where the format gives none): the step
        /// stored rows are added up by.
        /// </summary>
        public long Granularity { get; private set; }

        public static List<ComponentFormat> Parse(string formatXml)
        {
            return ParseList(formatXml, "statsformat", "component").Select(Parse).ToList();
        }

        /// <summary>
        /// The elements of the given name under the root of a format or requests document.
        /// </summary>
        public static IEnumerable<XElement> ParseList(string xml, string rootName, string elementName)
        {
            var root = XDocument.Parse(xml ?? string.Empty).Root;
            if (root == null || root.Name.LocalName != rootName)
            {
                throw new FormatException("The root element must be " + rootName + ".");
            }

            return root.Elements(elementName);
        }

        private static ComponentFormat Parse(XElement component)
        {
            var name = (string)component.Attribute("name");
            if (string.IsNullOrEmpty(name))
            {
                throw new FormatException("A component has no name.");
            }

            var keys = component.Elements("key").ToList();
            var minutes = component.Elements("grouping").Elements("item")
                .Select(item => int.Parse(item.Value, NumberStyles.Integer, CultureInfo.InvariantCulture))
                .Where(step => step > 0)
                .ToList();
            var format = new ComponentFormat
            {
                Name = name,
                Keys = keys.Select(key => (string)key.Attribute("name")).ToList(),
                EnumItems = keys.Where(key => (string)key.Attribute("type") == "enum").ToDictionary(
                    key => (string)key.Attribute("name"),
                    key => key.Elements("item").ToDictionary(
                        item => (string)item.Attribute("name"),
                        item => int.Parse(item.Value, NumberStyles.Integer, CultureInfo.InvariantCulture))),
                Counters = component.Elements("counter").Select(counter => counter.Value.Trim()).ToList(),
                Accumulators = component.Elements("accumulator").Select(accumulator => accumulator.Value.Trim()).ToList(),
                Granularity = minutes.Count == 0 ? 1 : TimeSpan.FromMinutes(minutes.Min()).Ticks,
            };
            format.Values = format.Counters.Concat(format.Accumulators).ToList();

            if (format.Keys.Any(string.IsNullOrEmpty) || format.Keys.Concat(format.Values).Distinct().Count() != format.Keys.Count + format.Values.Count)
            {
                throw new FormatException("Component " + name + " has an unnamed or repeated field.");
            }

            return format;
        }

        /// <summary>
        /// A key value as rows keep it: an enum key by its number (a name is looked up in the
        /// format's items), any other key as its text.
        /// </summary>
        public string ToKeyValue(string key, object value)
        {
            Dictionary<string, int> items;
            if (value is string && EnumItems.TryGetValue(key, out items) && items.ContainsKey((string)value))
            {
                return items[(string)value].ToString(CultureInfo.InvariantCulture);
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
