/*
 * Marks a property as an accumulator, which DataPacker packs alongside keys.
 */
using System;

namespace Enterprise.Statistics
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AccumulatorAttribute : Attribute
    {
        public AccumulatorAttribute()
        {
        }
    }
}
