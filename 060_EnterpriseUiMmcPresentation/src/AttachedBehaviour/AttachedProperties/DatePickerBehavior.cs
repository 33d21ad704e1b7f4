using System;
using System.Windows;
using Microsoft.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    /// <summary>
    /// Provides set of custom DatePicker options
    /// </summary>
    public static class DatePickerBehavior
    {
        /// <summary>
        /// Gets or sets blackoutUtcFuture.
        /// </summary>
        public static readonly DependencyProperty BlackoutUtcFutureProperty =
            DependencyProperty.RegisterAttached("BlackoutUtcFuture", typeof(bool),
                typeof(DatePickerBehavior),
                new FrameworkPropertyMetadata(false)
                {
                    Inherits = true,
                    PropertyChangedCallback = OnBlackoutPropertyChanged
                });

        /// <summary>
        /// Gets or sets setupBlackout.
        /// </summary>
        public static readonly DependencyProperty SetupBlackoutProperty =
            DependencyProperty.RegisterAttached("SetupBlackout", typeof(bool),
                typeof(DatePickerBehavior),
                new FrameworkPropertyMetadata(false)
                {
                    Inherits = true,
                    PropertyChangedCallback = OnBlackoutPropertyChanged
                });

        /// <summary>
        /// Gets or sets blackoutBefore.
        /// </summary>
        public static readonly DependencyProperty BlackoutBeforeProperty =
            DependencyProperty.RegisterAttached("BlackoutBefore", typeof(DateTime),
                typeof(DatePickerBehavior),
                new FrameworkPropertyMetadata(new DateTime(1900, 1, 1))
                {
                    Inherits = true,
                    PropertyChangedCallback = OnBlackoutPropertyChanged
                });

        /// <summary>
        /// Gets blackoutUtcFuture flag.
        /// </summary>
        /// <param name="dependencyObject"> The dependency object. </param>
        /// <returns> The value of blackoutUtcFuture flag. </returns>
        public static bool GetBlackoutUtcFuture(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(BlackoutUtcFutureProperty);
        }

        /// <summary>
        /// Sets blackoutUtcFuture flag.
        /// </summary>
        /// <param name="dependencyObject"> The dependency object. </param>
        /// <param name="value"> The value of future dates blackout flag. </param>
        public static void SetBlackoutUtcFuture(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(BlackoutUtcFutureProperty, value);
        }

        /// <summary>
        /// Gets setupBlackout flag.
        /// </summary>
        /// <param name="dependencyObject"> The dependency object. </param>
        /// <returns> The value of setupBlackout flag. </returns>
        public static bool GetSetupBlackout(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(SetupBlackoutProperty);
        }

        /// <summary>
        /// Sets setupBlackout flag.
        /// </summary>
        /// <param name="dependencyObject"> The dependency object. </param>
        /// <param name="value"> The value of setupBlackout flag. </param>
        public static void SetSetupBlackout(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(SetupBlackoutProperty, value);
        }

        /// <summary>
        /// Gets blackoutBefore.
        /// </summary>
        /// <param name="dependencyObject"> The dependency object. </param>
        /// <returns> The value of blackoutBefore. </returns>
        public static DateTime GetBlackoutBefore(DependencyObject dependencyObject)
        {
            return (DateTime)dependencyObject.GetValue(BlackoutBeforeProperty);
        }

        /// <summary>
        /// Sets blackoutBefore.
        /// </summary>
        /// <param name="dependencyObject"> The dependency object. </param>
        /// <param name="value"> The value of blackoutBefore. </param>
        public static void SetBlackoutBefore(DependencyObject dependencyObject, DateTime value)
        {
            dependencyObject.SetValue(BlackoutBeforeProperty, value);
        }

        /// <summary>
        /// This method defines an action that is triggered when one of dependency properties is set.
        /// </summary>
        private static void OnBlackoutPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs unused)
        {
            DatePicker datePicker = dependencyObject as DatePicker;

            if (datePicker == null)
            {
                return;
            }

            // Removing before adding keeps exactly one subscription however many properties
            // change.
            datePicker.CalendarOpened -= OnCalendarOpened;
            datePicker.CalendarOpened += OnCalendarOpened;

            // Loaded is routed to the same handler so the dates are set before the calendar is
            // first opened.
            datePicker.Loaded -= OnCalendarOpened;
            datePicker.Loaded += OnCalendarOpened;
        }

        /// <summary>
        /// This method initializes blackout dates when DatePicker calendar opens.
        /// </summary>
        private static void OnCalendarOpened(object sender, RoutedEventArgs unused)
        {
            DatePicker datePicker = sender as DatePicker;

            if (datePicker != null)
            {
                SetupBlackout(datePicker);
            }
        }

        /// <summary>
        /// This method initializes blackout dates according to parameters provided in the xaml markup.
        /// </summary>
        private static void SetupBlackout(DatePicker datePicker)
        {
            CalendarBlackoutDatesCollection dates = datePicker.BlackoutDates;
            // Clearing first keeps repeated setups from stacking duplicate ranges.
            dates.Clear();

            var blackoutDate = GetBlackoutBefore(datePicker).Date;
            if (blackoutDate > DateTime.MinValue)
            {
                // The range stops the day before, so BlackoutBefore itself stays selectable; e.g.
                // a value of 1 March blocks everything up to the end of 28 February.
                dates.Add(new CalendarDateRange(DateTime.MinValue, blackoutDate.AddDays(-1)));
            }

            if (GetBlackoutUtcFuture(datePicker) == true)
            {
                // Starts from the UTC time tomorrow, not local midnight, so today in UTC stays
                // selectable.
                dates.Add(new CalendarDateRange(DateTime.UtcNow.AddDays(1), DateTime.MaxValue));
            }
        }
    }
}
