// Stand-in for the WPF Toolkit: the dates a date picker does not let the user choose.
namespace Microsoft.Windows.Controls
{
    public sealed class CalendarBlackoutDatesCollection
    {
        private readonly System.Windows.Controls.CalendarBlackoutDatesCollection _dates;

        internal CalendarBlackoutDatesCollection(System.Windows.Controls.CalendarBlackoutDatesCollection dates)
        {
            _dates = dates;
        }

        public void Clear()
        {
            _dates.Clear();
        }

        public void Add(CalendarDateRange range)
        {
            _dates.Add(new System.Windows.Controls.CalendarDateRange(range.Start, range.End));
        }
    }
}
