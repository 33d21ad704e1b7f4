/*
 * Tracks whether an owning object has been disposed and runs its dispose logic at most once. After
 * disposal, the owner's members can call the access check, which throws
 * ExtendedObjectDisposedException, optionally carrying the stack trace of the disposing call.
 */
using System;
using System.Diagnostics;

namespace Enterprise.Common
{
  public sealed class DisposedObjectGuard
  {
    private bool _isDisposed;
    private string _disposingStackTrace = string.Empty;
    private readonly object _guardedInstance;
    private readonly bool _collectDisposingStackFrames;

    public DisposedObjectGuard(object guardedInstance)
      : this(guardedInstance, true)
    {
    }

    public DisposedObjectGuard(object guardedInstance, bool collectDisposingStackFrames)
    {
      AdvancedGuard.CheckValuesNotNull(new { guardedInstance });

      _guardedInstance = guardedInstance;
      _collectDisposingStackFrames = collectDisposingStackFrames;
    }

    public void DisposeOnce(Action disposeAction)
    {
      AdvancedGuard.CheckValuesNotNull(new { disposeAction });

      if (_isDisposed)
      {
        return;
      }

      // The flag is set before the action runs, so neither a throwing action nor a nested
      // DisposeOnce call gets the action run a second time.
      _isDisposed = true;

      if (_collectDisposingStackFrames)
      {
        // Skipping one frame leaves DisposeOnce itself out of the recorded trace.
        _disposingStackTrace= new StackTrace(1).ToString();
      }

      disposeAction.Invoke();
    }

    public void CheckDisposedObjectAccess()
    {
      if (!_isDisposed)
      {
        return;
      }

      throw new ExtendedObjectDisposedException(_guardedInstance, _disposingStackTrace);
    }
  }
}
