/*
 * Defines UpdaterException, the common base type for this layer's exceptions, and
 * BasesReloadFailException beneath it. Both offer only the standard four constructors, so a single
 * catch of UpdaterException covers every subtype.
 */
using System;
using System.Runtime.Serialization;

namespace Updater.BusinessRules
{
  [Serializable]
  public class UpdaterException : Exception
  {
    public UpdaterException()
    {
    }

    public UpdaterException(string message) : base(message)
    {
    }

    public UpdaterException(string message, Exception exception) : base(message, exception)
    {
    }

    protected UpdaterException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }

  /// <summary>
  /// Failure to reload the bases into the scanner; UpdateController restores the backup when it
  /// catches this type.
  /// </summary>
  [Serializable]
  public class BasesReloadFailException : UpdaterException
  {
    public BasesReloadFailException()
    {
    }

    public BasesReloadFailException(string message)
      : base(message)
    {
    }

    public BasesReloadFailException(string message, Exception exception)
      : base(message, exception)
    {
    }

    protected BasesReloadFailException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

  }
}
