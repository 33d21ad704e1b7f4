// Stand-in for the WPF Toolkit: a range of days, both ends included.
using System;

namespace Microsoft.Windows.Controls
{
    public sealed class CalendarDateRange
    {
        public CalendarDateRange(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; private set; }

        public DateTime End { get; private set; }
    }
}
