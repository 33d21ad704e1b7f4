/*
 * Exception for a failed restore of the bases from backup. It can carry two causes: the rollback
 * error as the usual inner exception, and the failure that triggered the rollback as a secondary
 * one.
 */
using System;
using System.Runtime.Serialization;

namespace Updater.BusinessRules
{
  [Serializable]
  public class RollbackFailedException : UpdaterException
  {
    /// <summary>
    /// Failure that caused the rollback; InnerException holds the rollback's own error instead.
    /// </summary>
    public Exception SecondaryInnerException { get; private set; }

    public RollbackFailedException()
    {
    }

    public RollbackFailedException(string message)
      : base(message)
    {
    }

    public RollbackFailedException(string message, Exception exception)
      : base(message, exception)
    {
    }

    public RollbackFailedException(string message, Exception innerException, Exception secondaryInnerException)
      : base(message, innerException)
    {
      SecondaryInnerException = secondaryInnerException;
    }

    protected RollbackFailedException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    /// <summary>
    /// The secondary exception is appended after the normal text; when it is null the output
    /// matches Exception.ToString exactly.
    /// </summary>
    public override string ToString()
    {
      return SecondaryInnerException != null ? 
        string.Format("{0}, \nSecondary inner exception:{1}", base.ToString(), SecondaryInnerException) : base.ToString();
    }
  }
}
