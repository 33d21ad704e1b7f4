// Stand-in for the native statistics server (StatsServerPs): the statistics of one component,
// added up per time step (the format's finest grouping) and key values; answers requests in the
// "stats" XML (namespace urn:schemas-microsoft-com:datatypes) and keeps itself in a file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StatsServerPs.Interop
{
    internal sealed class ComponentStore
    {
        private static readonly XNamespace DataTypes = "urn:schemas-microsoft-com:datatypes";
        private const char Separator = '\u0001';

        private readonly Dictionary<string, Row> _rows = new Dictionary<string, Row>();

        public ComponentStore(ComponentFormat format)
        {
            Format = format;
        }

        public ComponentFormat Format { get; private set; }

        /// <summary>
        /// Adds one put: name and value pairs holding every key and accumulator. Each counter goes
        /// up by one, each accumulator by its value.
        /// </summary>
        public void Add(long fileTime, object[] pairs)
        {
            if (pairs == null || pairs.Length % 2 != 0)
            {
                throw new FormatException("Statistics data must be name and value pairs.");
            }

            var given = new Dictionary<string, object>();
            for (var i = 0; i < pairs.Length; i += 2)
            {
                var name = pairs[i] as string;
                if (name == null || (!Format.Keys.Contains(name) && !Format.Accumulators.Contains(name)) || given.ContainsKey(name))
                {
                    throw new FormatException("Unexpected field " + pairs[i] + " in data of " + Format.Name + ".");
                }
                given[name] = pairs[i + 1];
            }

            var missing = Format.Keys.Concat(Format.Accumulators).FirstOrDefault(name => !given.ContainsKey(name));
            if (missing != null)
            {
                throw new FormatException("Field " + missing + " is missing in data of " + Format.Name + ".");
            }

            var row = GetRow(fileTime - fileTime % Format.Granularity, Format.Keys.Select(key => Format.ToKeyValue(key, given[key])).ToArray());
            for (var i = 0; i < Format.Values.Count; i++)
            {
                row.Values[i] += i < Format.Counters.Count ? 1 : Convert.ToUInt64(given[Format.Values[i]], CultureInfo.InvariantCulture);
            }
        }

        public void Verify(StatsRequest request)
        {
            var unknown = request.FixedKeys.Select(key => key.Key).Concat(request.GroupingKeys).FirstOrDefault(key => !Format.Keys.Contains(key));
            if (unknown != null)
            {
                throw new FormatException("Request " + request.Id + " names " + unknown + ", which is not a key of " + Format.Name + ".");
            }
            if (request.IsTop && !Format.Values.Contains(request.TopName))
            {
                throw new FormatException("Request " + request.Id + " ranks by " + request.TopName + ", which is no counter or accumulator of " + Format.Name + ".");
            }
        }

        /// <summary>
        /// The rows in [from, to) whose keys match the fixed ones, in steps of quantum counted from
        /// from (one step where quantum is 0): per step one stat_item, a step without rows too,
        /// its items grouped by the request's keys (by every key for a top request, then the N
        /// largest).
        /// </summary>
        public XElement Answer(StatsRequest request, long from, long to, long quantum)
        {
            var fixedKeys = request.FixedKeys
                .GroupBy(key => Format.Keys.IndexOf(key.Key), key => Format.ToKeyValue(key.Key, key.Value))
                .ToList();
            var grouping = (request.IsTop ? Format.Keys : request.GroupingKeys).Select(key => Format.Keys.IndexOf(key)).ToList();
            var topIndex = Format.Values.IndexOf(request.TopName);

            var rows = _rows.Values
                .Where(row => row.Time >= from && row.Time < to && fixedKeys.All(key => key.Contains(row.Keys[key.Key])))
                .ToLookup(row => quantum <= 0 ? from : from + (row.Time - from) / quantum * quantum);

            var stats = new XElement(DataTypes + "stats", new XAttribute(XNamespace.Xmlns + "dt", DataTypes));
            for (var step = from; step < to; step = quantum <= 0 ? to : step + quantum)
            {
                var items = rows[step]
                    .GroupBy(row => string.Join(Separator.ToString(), grouping.Select(index => row.Keys[index])))
                    .Select(group => new
                    {
                        Keys = group.First().Keys,
                        Sums = Enumerable.Range(0, Format.Values.Count).Select(index => group.Aggregate(0UL, (sum, row) => sum + row.Values[index])).ToArray(),
                    });
                if (request.IsTop)
                {
                    items = items.OrderByDescending(item => item.Sums[topIndex]).Take(request.TopCount);
                }

                stats.Add(new XElement(
                    "stat_item",
                    new XElement(
                        "period",
                        FormatTime("timeFrom", step),
                        FormatTime("timeTo", quantum <= 0 ? to : Math.Min(step + quantum, to))),
                    items.Select(item => new XElement(
                        "item",
                        grouping.Select(index => new XElement(Format.Keys[index], item.Keys[index])),
                        Format.Values.Select((name, index) => new XElement(name, item.Sums[index]))))));
            }

            return stats;
        }

        public void RemoveBefore(long fileTime)
        {
            foreach (var entry in _rows.Where(entry => entry.Value.Time < fileTime).ToList())
            {
                _rows.Remove(entry.Key);
            }
        }

        public void Save(string fileName)
        {
            new XElement(
                "component",
                new XAttribute("name", Format.Name),
                _rows.Values.Select(row => new XElement(
                    "row",
                    new XAttribute("time", row.Time),
                    row.Keys.Select(key => new XElement("key", key)),
                    row.Values.Select(value => new XElement("value", value))))).Save(fileName);
        }

        /// <summary>
        /// Reads the rows a former Save wrote; rows that do not fit the current format are left out.
        /// </summary>
        public void Load(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return;
            }

            foreach (var element in XDocument.Load(fileName).Root.Elements("row"))
            {
                var keys = element.Elements("key").Select(key => key.Value).ToArray();
                var values = element.Elements("value").Select(value => ulong.Parse(value.Value, CultureInfo.InvariantCulture)).ToArray();
                if (keys.Length == Format.Keys.Count && values.Length == Format.Values.Count)
                {
                    var row = GetRow(long.Parse(element.Attribute("time").Value, CultureInfo.InvariantCulture), keys);
                    for (var i = 0; i < values.Length; i++)
                    {
                        row.Values[i] += values[i];
                    }
                }
            }
        }

        private Row GetRow(long time, string[] keys)
        {
            var id = time.ToString(CultureInfo.InvariantCulture) + Separator + string.Join(Separator.ToString(), keys);
            Row row;
            if (!_rows.TryGetValue(id, out row))
            {
                row = new Row { Time = time, Keys = keys, Values = new ulong[Format.Values.Count] };
                _rows.Add(id, row);
            }

            return row;
        }

        /// <summary>
        /// Period ends are local times without an offset, as the report's time formatter reads them.
        /// </summary>
        private static XElement FormatTime(string name, long fileTime)
        {
            return new XElement(
                name,
                new XAttribute(DataTypes + "dt", "dateTime"),
                DateTime.FromFileTime(fileTime).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture));
        }

        private sealed class Row
        {
            public long Time;
            public string[] Keys;
            public ulong[] Values;
        }
    }
}
