/*
 * A class-only attribute carrying optional overrides for a component name and a table name.
 */
using System;

namespace Enterprise.Statistics
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StatisticsComponentAttribute : Attribute
    {
        public string OverrideComponentName { get; set; }

        public string OverrideTableName { get; set; }
    }
}
