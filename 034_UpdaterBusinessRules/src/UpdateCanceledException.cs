/*
 * Exception for an update cancelled by the user; it has only the standard constructors inherited
 * through UpdaterException.
 */
using System;
using System.Runtime.Serialization;

namespace Updater.BusinessRules
{
  [Serializable]
  public class UpdateCanceledException : UpdaterException
  {
    public UpdateCanceledException()
    {
    }

    public UpdateCanceledException(string message): base(message)
    {
    }

    public UpdateCanceledException(string message, Exception exception): base(message, exception)
    {
    }

    /// <summary>
    /// Deserialization constructor, as required for a serializable exception.
    /// </summary>
    protected UpdateCanceledException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
