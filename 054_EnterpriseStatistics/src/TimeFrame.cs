using System;
using System.Globalization;
using Enterprise.Common;

namespace Enterprise.Statistics
{
    /// <summary>
    /// Represents a time interval to be selected from statistics
    /// </summary>
    [Serializable]
    public struct TimeFrame
    {
        /// <summary>
        /// The minimal statistics interval DateTime.
        /// </summary>
        private static readonly DateTimeOffset MinimalStatisticsIntervalDateTime = new DateTimeOffset(new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Utc));

        /// <summary>
        /// Creates timeframe.
        /// </summary>
        /// <param name="from">Beginning of timeframe.</param>
        /// <param name="to">The end of timeframe.</param>
        /// <param name="quantum">The quantum.</param>
        public TimeFrame(DateTimeOffset from, DateTimeOffset to, TimeSpan quantum)
            : this()
        {
            // Equal ends are allowed, giving a zero-length frame.
            Guard.CheckTrue<ArgumentOutOfRangeException>(to >= @from, () => new ArgumentOutOfRangeException("from", "'from' timepoint should be less than 'to' point."));
            // A zero quantum is accepted; only negative values are rejected.
            Guard.CheckTrue<ArgumentOutOfRangeException>(quantum.Ticks >= 0, () => new ArgumentOutOfRangeException("quantum", "Quantum should be non-negative."));

            From = from;
            To = to;
            Quantum = quantum;
        }

        /// <summary>
        /// Creates timeframe for the latest period ending at specified timepoint.
        /// Primary used in case of latest requests.
        /// </summary>
        /// <param name="to">The end of timeframe.</param>
        public TimeFrame(DateTimeOffset to)
            : this(MinimalStatisticsIntervalDateTime, to, to - MinimalStatisticsIntervalDateTime)
        {
        }

        /// <summary>
        /// Gets the timepoint of interval beginning.
        /// </summary>
        public DateTimeOffset From { get; private set; }

        /// <summary>
        /// Gets the timepoint of interval ending.
        /// </summary>
        public DateTimeOffset To { get; private set; }

        /// <summary>
        /// Gets the length of single quantum.
        /// </summary>
        public TimeSpan Quantum { get; private set; }

        /// <summary>
        /// Returns a Timetrame string representation.
        /// </summary>
        public override string ToString()
        {
            // The invariant culture keeps the output the same on every locale.
            return string.Format(CultureInfo.InvariantCulture, "(from={0}, to={1}, quantum={2})", this.From, this.To, this.Quantum);
        }

        /// <summary>
        /// Compares two TimeFrames.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is TimeFrame))
            {
                return false;
            }

            var toTimeFrame = (TimeFrame)obj;
            // DateTimeOffset equality compares instants, so the same moment with different offsets
            // counts as equal.
            return this.From == toTimeFrame.From && this.To == toTimeFrame.To &&
                this.Quantum == toTimeFrame.Quantum;
        }

        /// <summary>
        /// Returns the hash code of the TimeFrame.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash combines the three fields with the 397 multiplier, so it stays consistent
            // with Equals field by field.
            int ret = this.From.GetHashCode();
            ret = (ret * 397) ^ this.To.GetHashCode();
            ret = (ret * 397) ^ this.Quantum.GetHashCode();

            return ret;
        }

        /// <summary>
        /// Implements the equals operator.
        /// </summary>
        public static bool operator ==(TimeFrame frame1, TimeFrame frame2)
        {
            return frame1.Equals(frame2);
        }

        /// <summary>
        /// Implements the not equals operator.
        /// </summary>
        public static bool operator !=(TimeFrame frame1, TimeFrame frame2)
        {
            return !frame1.Equals(frame2);
        }
    }
}
