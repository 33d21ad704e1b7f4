using System.Diagnostics;

namespace Enterprise.Common {
  /// <summary>
  /// Helper for debug application.
  /// </summary>
  public static class DebugHelper {
    /// <summary>
    /// Turns on just-in-time debugging and suggests opening a debugger.
    /// </summary>
    [Conditional("DEBUG")]
    public static void AttachDebuggerIfDebugRelease()
    {
      // The Conditional attribute removes calls to this method from builds where DEBUG is not
      // defined, so release callers never launch a debugger.
      Debugger.Launch();
    }
  }
}
