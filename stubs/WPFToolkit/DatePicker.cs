// Stand-in for the WPF Toolkit: its date picker, the framework's DatePicker under the toolkit's
// name, whose blackout dates are given as the toolkit's collection.
namespace Microsoft.Windows.Controls
{
    public class DatePicker : System.Windows.Controls.DatePicker
    {
        public new CalendarBlackoutDatesCollection BlackoutDates
        {
            get { return new CalendarBlackoutDatesCollection(base.BlackoutDates); }
        }
    }
}
