/*
 * Exception for a failed step that copies the working bases into the backup folder; it adds no
 * members beyond the four standard constructors of UpdaterException.
 */
using System;
using System.Runtime.Serialization;

namespace Updater.BusinessRules
{
  [Serializable]
  public class BackupFailedException : UpdaterException
  {
    public BackupFailedException()
    {
    }

    public BackupFailedException(string message)
      : base(message)
    {
    }

    public BackupFailedException(string message, Exception exception)
      : base(message, exception)
    {
    }

    /// <summary>
    /// Deserialization constructor, so the exception can be rebuilt when it crosses a serialization
    /// boundary.
    /// </summary>
    protected BackupFailedException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
