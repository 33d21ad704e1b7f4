/*
 * Marks a property as a counter, accepted as the field of a top request.
 */
using System;

namespace Enterprise.Statistics
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CounterAttribute : Attribute
    {
        public CounterAttribute()
        {
        }
    }
}
