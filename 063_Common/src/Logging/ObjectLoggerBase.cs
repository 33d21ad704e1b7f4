using System;
using System.Reflection;

namespace Common.Logging
{
    /// <summary>
    /// Base of the object loggers: checks the event object against the type that the event's
    /// <see cref="EventObjectTypeAttribute"/> declares, then hands the event to WriteCore.
    /// </summary>
    public abstract class ObjectLoggerBase<T> : IObjectLogger<T>
        where T : struct
    {
        public void Write(T eventType, object eventObject)
        {
            var field = typeof(T).GetField(eventType.ToString(), BindingFlags.Public | BindingFlags.Static);
            var declared = field == null ? null : (EventObjectTypeAttribute)Attribute.GetCustomAttribute(field, typeof(EventObjectTypeAttribute));
            if (declared != null && eventObject != null && !declared.ObjectType.IsInstanceOfType(eventObject))
            {
                throw new ArgumentException(String.Format("Event {0}.{1} carries {2}, not {3}.", typeof(T).Name, eventType, eventObject.GetType(), declared.ObjectType), "eventObject");
            }
            WriteCore(eventType, eventObject);
        }

        protected abstract void WriteCore(T eventType, object eventObject);
    }
}
