/*
 * Turns items of a generic type into CSV lines, one quoted cell per public property, and passes
 * each line to the supplied text writer. Column order is fixed once at construction by reflection
 * and is shared by the Header object and every Write, so the caption line and the data lines stay
 * aligned. Properties are ordered by CsvColumnAttribute sort order when all of them carry the
 * attribute, and by property name when none does. The header text is a "sep=" hint line, then the
 * aggregated log headers, then the caption line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.Logging;
using Enterprise.Common.Reflection;

namespace Enterprise.Logging.CsvFileLogger
{
    public class CsvDataLogger<TCsvLoggingDataItem> : ICsvDataLogger<TCsvLoggingDataItem>
    {
        private const char CsvDelimeter = ',';
        private readonly Action<string> _writeText;
        private readonly IEnumerable _logHeaders;
        private readonly PropertyInfo[] _propertiesInfo;

        public CsvDataLogger(Action<string> writeText, IEnumerable logHeaders)
        {
            AdvancedGuard.CheckValuesNotNull(writeText);
            _writeText = writeText;
            _logHeaders = logHeaders;
            // Computed once here, so a type that mixes marked and unmarked properties throws
            // ContractViolationException at construction rather than at the first write.
            _propertiesInfo = GetSortedProperties();
        }

        public object Header
        {
            get
            {
                // A new header object is built on each read; each caption is the attribute's
                // Caption, falling back to the property name.
                return new CsvDataLoggerHeader(_logHeaders, ConvertToCsvString(_propertiesInfo.Select(GetColumnName)));
            }
        }

        public void Write(TCsvLoggingDataItem entry)
        {
            _writeText(ConvertToCsvString(entry));
        }

        private static string FormatCsvCell(string value)
        {
            // Embedded quotes are doubled and the cell is wrapped in quotes, so a"b becomes "a""b"
            // and a comma inside a value cannot split the cell.
            return string.Format("\"{0}\"", value.Replace("\"", "\"\""));
        }

        private string ConvertToCsvString(TCsvLoggingDataItem value)
        {
            // A null property value becomes an empty cell; any other value is rendered with its
            // own ToString.
            return ConvertToCsvString(_propertiesInfo.Select(column => (column.GetValue(value, null) ?? string.Empty).ToString()));
        }

        private static string ConvertToCsvString(IEnumerable<string> values)
        {
            return values.Select(FormatCsvCell).JoinToString(CsvDelimeter);
        }

        private static PropertyInfo[] GetSortedProperties()
        {
            var properties = typeof(TCsvLoggingDataItem).GetProperties();
            // A type with no public properties satisfies All, so it takes this branch and yields
            // empty header and data lines rather than an error.
            if (properties.All(property => property.HasCustomAttribute<CsvColumnAttribute>()))
            {
                return properties.OrderBy(property => property.RequestCustomAttribute<CsvColumnAttribute>().SortOrder).ToArray();
            }
            else if (!properties.Any(property => property.HasCustomAttribute<CsvColumnAttribute>()))
            {
                return properties.OrderBy(property => property.Name).ToArray();
            }
            else
            {
                throw new ContractViolationException("Error parsing type " + typeof(TCsvLoggingDataItem) + "Either all properties must have CsvColumnAttribute specifed, or none.");
            }
        }

        private static string GetColumnName(PropertyInfo propertyInfo)
        {
            if (!propertyInfo.HasCustomAttribute<CsvColumnAttribute>())
            {
                return propertyInfo.Name;
            }

            return propertyInfo.RequestCustomAttribute<CsvColumnAttribute>().Caption ?? propertyInfo.Name;
        }

        private class CsvDataLoggerHeader
        {
            private readonly LogHeadersAggregator _logHeadersAggregator;
            private readonly string _columnsHeaderLine;

            public CsvDataLoggerHeader(IEnumerable logHeaders, string columnsHeaderLine)
            {
                _logHeadersAggregator = new LogHeadersAggregator(logHeaders);
                _columnsHeaderLine = columnsHeaderLine;
            }

            public override string ToString()
            {
                // The first line is "sep=," and names the delimiter for spreadsheet programs that
                // read such a hint.
                var firstLineHint = "sep=" + CsvDelimeter;
                return firstLineHint + System.Environment.NewLine
                        + _logHeadersAggregator + System.Environment.NewLine
                        + _columnsHeaderLine;
            }
        }
    }
}
