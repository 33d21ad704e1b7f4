using System;

namespace Common.Logging
{
    /// <summary>
    /// Declares the type of the object that an event member of an object logger's enum carries.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EventObjectTypeAttribute : Attribute
    {
        public EventObjectTypeAttribute(Type objectType)
        {
            ObjectType = objectType;
        }

        public Type ObjectType { get; private set; }
    }
}
