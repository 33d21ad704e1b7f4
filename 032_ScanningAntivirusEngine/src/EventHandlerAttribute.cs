/*
 * Attribute that tags a method with the callback event code it handles, as
 * CallbackEventType.Result does on the result handlers.
 */
using System;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
  [AttributeUsage(AttributeTargets.Method)]
  internal sealed class EventHandlerAttribute : Attribute
  {
    #region Ctor

    public EventHandlerAttribute(CallbackEventType eventType)
    {
      EventType = eventType;
    }

    #endregion

    #region Properties

    public CallbackEventType EventType { get; private set; }

    #endregion
  }
}
