/*
 * An ObjectDisposedException whose message also names the disposed object and the stack trace
 * recorded at disposal; DisposedObjectGuard throws it when a disposed object is accessed.
 */
using System;
using System.Runtime.Serialization;

namespace Enterprise.Common
{
  [Serializable]
  public class ExtendedObjectDisposedException : ObjectDisposedException
  {
    public ExtendedObjectDisposedException(object disposedObject, string disposingStackTrace)
      : base(GetObjectName(disposedObject), FormatMessgae(disposedObject, disposingStackTrace))
    {
      DisposingStackTrace = disposingStackTrace;
      DisposedObject = disposedObject;
    }

    protected ExtendedObjectDisposedException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public string DisposingStackTrace { get; private set; }

    public object DisposedObject { get; private set; }

    private static string FormatMessgae(object disposedObject, string disposingStackTrace)
    {
      return string.Format("Disposed object was accessed. Object: {0}, Disposing stack trace: {1} ", disposedObject, disposingStackTrace);
    }

    private static string GetObjectName(object disposedObject)
    {
      if (disposedObject == null)
      {
        return "<unknown object>";
      }

      return disposedObject.GetType().FullName;
    }
  }
}
