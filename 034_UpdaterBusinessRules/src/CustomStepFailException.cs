/*
 * Exception for a failed custom step; it only chains the standard constructors to UpdaterException
 * and adds no state.
 */
using System;
using System.Runtime.Serialization;

namespace Updater.BusinessRules
{
  [Serializable]
  public class CustomStepFailException: UpdaterException
  {
    public CustomStepFailException()
    {
    }

    public CustomStepFailException(string message): base(message)
    {
    }

    public CustomStepFailException(string message, Exception exception): base(message, exception)
    {
    }

    /// <summary>
    /// Deserialization constructor that restores the exception from serialized data.
    /// </summary>
    protected CustomStepFailException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
