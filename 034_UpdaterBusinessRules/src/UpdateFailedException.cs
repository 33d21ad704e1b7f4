/*
 * Exception for a failed update phase or a failed creation of the updater service; it adds nothing
 * beyond the standard constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Updater.BusinessRules
{
  [Serializable]
  public class UpdateFailedException : UpdaterException
  {
    public UpdateFailedException()
    {
    }

    public UpdateFailedException(string message): base(message)
    {
    }

    public UpdateFailedException(string message, Exception exception): base(message, exception)
    {
    }

    /// <summary>
    /// Deserialization constructor for the serializable exception.
    /// </summary>
    protected UpdateFailedException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
