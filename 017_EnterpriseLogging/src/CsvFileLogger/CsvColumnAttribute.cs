/*
 * Attribute allowed only on properties, carrying a Caption string and an integer SortOrder.
 */
using System;

namespace Enterprise.Logging.CsvFileLogger
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CsvColumnAttribute : Attribute
    {
        public string Caption { get; set; }

        public int SortOrder { get; set; }
    }
}
