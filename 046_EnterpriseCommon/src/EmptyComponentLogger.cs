using Enterprise.Common.Logging;

namespace Enterprise.Common
{
  /// <summary>
  /// Component logger that doesn't do any logging at all.
  /// </summary>
  public sealed class EmptyComponentLogger : IComponentLogger
  {
    /// <summary>
    /// Does nothing.
    /// </summary>
    /// <param name = "severity">The severity of the event.</param>
    /// <param name = "eventMessage">The event message.</param>
    public void Write(EventSeverity severity, string eventMessage)
    {
    }
  }

  /// <summary>
  /// The struct constraint matches the event-type parameter of IComponentLogger&lt;T&gt;; both
  /// Write methods discard their input.
  /// </summary>
  public class EmptyComponentLogger<T> : IComponentLogger<T>, IComponentLogger where T : struct
  {
    public void Write(string eventMessage, T eventType) { }

    public void Write(EventSeverity severity, string eventMessage) { }
  }
}
