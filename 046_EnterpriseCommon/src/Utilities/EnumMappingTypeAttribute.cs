using System;

namespace Enterprise.Common.Utilities
{
    /// <summary>
    /// Names the enum whose members the [EnumMapping] attributes of this enum refer to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public sealed class EnumMappingTypeAttribute : Attribute
    {
        public EnumMappingTypeAttribute(Type mappedType)
        {
            MappedType = Guard.GetNotNull(mappedType, "mappedType");
        }

        public Type MappedType { get; private set; }
    }
}
