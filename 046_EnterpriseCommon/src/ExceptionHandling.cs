/*
 * Runs caller code so that ordinary exceptions go to a handler while access-violation and
 * out-of-memory exceptions still propagate, and builds WCF faults carrying a
 * HumanReadableException. The void overloads adapt to the generic one, and the overloads without a
 * final action pass Actions.DoNothing.
 */
using System;
using System.ServiceModel;

namespace Enterprise.Common
{
  public static class ExceptionHandling
  {
    public static bool IsCriticalException(this Exception exception)
    {
      return exception is AccessViolationException || exception is OutOfMemoryException;
    }

    public static void CriticalExceptionSafeHandle(Action code, Action<Exception> onExceptionOccured, Action finalAction)
    {
      // The actions are wrapped as functions returning a dummy 0, so one generic implementation
      // serves both shapes.
      CriticalExceptionSafeHandle(() =>
      {
        code();
        return 0;
      }, exception =>
      {
        onExceptionOccured(exception);
        return 0;       
      }, finalAction);
    }

    public static T CriticalExceptionSafeHandle<T>(Func<T> code, Func<Exception, T> onExceptionOccured, Action finalAction)
    {
      try
      {
        return code();
      }
      catch (Exception exception)
      {
        if (IsCriticalException(exception))
        {
          // A bare throw keeps the original stack trace and bypasses the handler.
          throw;
        }

        return onExceptionOccured(exception);
      }
      finally
      {
        // Runs after success, after the handler, and also when a critical exception is rethrown or
        // the handler itself throws.
        finalAction();
      }
    }

    public static void CriticalExceptionSafeHandle(Action code, Action<Exception> onExceptionOccured)
    {
      CriticalExceptionSafeHandle(code, onExceptionOccured, Actions.DoNothing);
    }

    public static T CriticalExceptionSafeHandle<T>(Func<T> code, Func<Exception, T> onExceptionOccured)
    {
      return CriticalExceptionSafeHandle(code, onExceptionOccured, Actions.DoNothing);
    }

  	public static void ThrowGettingThroughWcfHumanReadableException(string errorMessage)
  	{
			throw CreateGettingThroughWcfHumanReadableException(errorMessage);
  	}

  	public static FaultException<HumanReadableException> CreateGettingThroughWcfHumanReadableException(string errorMessage)
  	{
  		// FaultException<T> is the WCF type that sends its detail object to the client as a typed
  		// fault.
  		return new FaultException<HumanReadableException>(new HumanReadableException(errorMessage));
  	}
  }
}
