/*
 * Turns scanning event-argument objects into one-line text for logging, written as a
 * space-separated run of name="value" pairs. Each overload rejects a null argument, appends the
 * fields of its event type in a fixed order through the nested InternalStringBuilder, and returns
 * the built text. As with any extension method, the overload that runs is picked by the
 * compile-time type of the argument, not its runtime type.
 */
using System.Text;
using Enterprise.Common;
using Enterprise.Common.Logging;
using Scanning.Antivirus.Engine;

namespace Enterprise.Scanning.Antivirus
{
    public static class EventArgsExtensions
    {
        /// <summary>
        /// Generic over the payload type: Data is formatted through its ToString, so a
        /// DataEventArgs&lt;int&gt; holding 42 yields Data="42".
        /// </summary>
        public static string ToFormattedString<T>(this DataEventArgs<T> eventArgs)
        {
            AdvancedGuard.CheckValuesNotNull(eventArgs);

            var stringBuilder = new InternalStringBuilder();
            stringBuilder.Append("Data", eventArgs.Data);

            return stringBuilder.ToString();
        }

        public static string ToFormattedString(this ScanEventArgs eventArgs)
        {
            AdvancedGuard.CheckValuesNotNull(eventArgs);

            var stringBuilder = new InternalStringBuilder();
            // ObjectName and ResponseType come first in every overload except the DataEventArgs
            // one, so most of these log lines share the same leading fields.
            stringBuilder.Append("ObjectName", eventArgs.ObjectName);
            stringBuilder.Append("ResponseType", eventArgs.ResponseType);

            return stringBuilder.ToString();
        }

        public static string ToFormattedString<T>(this OverloadedScanEventArgs<T> eventArgs)
        {
            AdvancedGuard.CheckValuesNotNull(eventArgs);

            var stringBuilder = new InternalStringBuilder();
            stringBuilder.Append("ObjectName", eventArgs.ObjectName);
            stringBuilder.Append("ResponseType", eventArgs.ResponseType);
            // Value is formatted with its ToString, so a reference type that does not override it
            // prints its type name.
            stringBuilder.Append("Value", eventArgs.Value);

            return stringBuilder.ToString();
        }

        public static string ToFormattedString(this PasswordRequestingEventArgs eventArgs)
        {
            AdvancedGuard.CheckValuesNotNull(eventArgs);

            var stringBuilder = new InternalStringBuilder();
            stringBuilder.Append("ObjectName", eventArgs.ObjectName);
            stringBuilder.Append("ResponseType", eventArgs.ResponseType);
            // The password value is masked in the formatted text.
            stringBuilder.Append("Password", "***");

            return stringBuilder.ToString();
        }

        public static string ToFormattedString(this RawDataEventArgs eventArgs)
        {
            AdvancedGuard.CheckValuesNotNull(eventArgs);

            var stringBuilder = new InternalStringBuilder();
            stringBuilder.Append("ObjectName", eventArgs.ObjectName);
            stringBuilder.Append("ResponseType", eventArgs.ResponseType);
            stringBuilder.Append("RequestMore", eventArgs.RequestMore);

            return stringBuilder.ToString();
        }

        public static string ToFormattedString(this ThreatDetectedEventArgs eventArgs)
        {
            AdvancedGuard.CheckValuesNotNull(eventArgs);

            var stringBuilder = new InternalStringBuilder();
            stringBuilder.Append("ObjectName", eventArgs.ObjectName);
            stringBuilder.Append("ResponseType", eventArgs.ResponseType);
            stringBuilder.Append("ThreatName", eventArgs.ThreatName);
            stringBuilder.Append("ThreatType", eventArgs.ThreatType);
            stringBuilder.Append("ThreatDanger", eventArgs.ThreatDanger);

            return stringBuilder.ToString();
        }

        public static string ToFormattedString(this ThreatReactionRequestEventArgs eventArgs)
        {
            AdvancedGuard.CheckValuesNotNull(eventArgs);

            var stringBuilder = new InternalStringBuilder();
            stringBuilder.Append("ObjectName", eventArgs.ObjectName);
            stringBuilder.Append("ResponseType", eventArgs.ResponseType);
            stringBuilder.Append("ThreatName", eventArgs.ThreatName);
            stringBuilder.Append("ThreatType", eventArgs.ThreatType);
            stringBuilder.Append("ThreatDanger", eventArgs.ThreatDanger);
            // Produces the same fields as the ThreatDetectedEventArgs form, with Reaction appended
            // as the last pair.
            stringBuilder.Append("Reaction", eventArgs.Reaction);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Accumulates pairs; the separator rule in Append keeps the text free of leading or
        /// trailing spaces.
        /// </summary>
        private sealed class InternalStringBuilder
        {
            private readonly StringBuilder _stringBuilder = new StringBuilder();

            public void Append(string name, object value)
            {
                // A space is written only before the second and later pairs. For example,
                // Append("A", 1) followed by Append("B", 2) gives A="1" B="2".
                if (_stringBuilder.Length > 0)
                {
                    _stringBuilder.Append(" ");
                }

                // A null value renders as empty quotes, for example ObjectName="".
                _stringBuilder.AppendFormat("{0}=\"{1}\"", name, value);
            }

            public override string ToString()
            {
                return _stringBuilder.ToString();
            }
        }
    }
}
