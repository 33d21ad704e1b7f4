using System;

namespace Enterprise.Common.Utilities
{
    /// <summary>
    /// The members of the mapped enum that stand for this member; the first is the one this member
    /// maps back to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EnumMappingAttribute : Attribute
    {
        public EnumMappingAttribute(params object[] mappedValues)
        {
            AdvancedGuard.CheckValuesNotNull(mappedValues);
            Guard.CheckTrue(mappedValues.Length > 0, "At least one mapped value is needed.");

            MappedValues = mappedValues;
        }

        public object[] MappedValues { get; private set; }
    }
}
