/*
 * Marks a schema property as a key, usable in fixed and grouping fields.
 */
using System;

namespace Enterprise.Statistics
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute()
        {
        }
    }
}
