/*
 * Edits a nullable date and time both as a whole Value and as two linked parts, DatePart and
 * TimePart, kept in step by property-change callbacks. Writing Value splits it into the two parts
 * and raises the bubbling ValueChanged event. Writing either part rebuilds Value from both parts,
 * which runs that split again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed class DateTimePicker : Control
	{
		public static readonly DependencyProperty ValueProperty =
			new DependencyPropertyRegisterer<DateTime?, DateTimePicker>("Value")
				{
					OnValueChanged = (dateTimePicker, oldValue, newValue) => dateTimePicker.UpdateValue(oldValue, newValue)
				}.Register();

		public static readonly DependencyProperty DatePartProperty =
			new DependencyPropertyRegisterer<DateTime?, DateTimePicker>("DatePart")
				{
					OnValueChanged = (dateTimePicker, _, newValue) => dateTimePicker.Value = dateTimePicker.CalculateNewValueFromDatePart(newValue)
				}.Register();

		/// <summary>
		/// Adding a TimeSpan to a null DatePart yields null, so changing the time while no date is
		/// set leaves Value null.
		/// </summary>
		public static readonly DependencyProperty TimePartProperty =
			new DependencyPropertyRegisterer<TimeSpan, DateTimePicker>("TimePart")
				{
					OnValueChanged = (dateTimePicker, _, newValue) => dateTimePicker.Value = dateTimePicker.DatePart + newValue
				}.Register();

		public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble, typeof (RoutedPropertyChangedEventHandler<DateTime?>), typeof (DateTimePicker));

		static DateTimePicker()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof (DateTimePicker), new FrameworkPropertyMetadata(typeof (DateTimePicker)));
		}

		public DateTime? Value
		{
			get { return (DateTime?) GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public DateTime? DatePart
		{
			get { return (DateTime?) GetValue(DatePartProperty); }
			set { SetValue(DatePartProperty, value); }
		}

		public TimeSpan TimePart
		{
			get { return (TimeSpan) GetValue(TimePartProperty); }
			set { SetValue(TimePartProperty, value); }
		}

		public event RoutedPropertyChangedEventHandler<DateTime?> ValueChanged
		{
			add { AddHandler(ValueChangedEvent, value); }
			remove { RemoveHandler(ValueChangedEvent, value); }
		}

		private void UpdateValue(DateTime? oldValue, DateTime? newValue)
		{
			// Each assignment below runs that part's own callback, which writes Value again from
			// the parts.
			if (newValue == null)
			{
				DatePart = null;
				TimePart = TimeSpan.Zero;
			}
			else
			{
				DatePart = newValue.Value.Date;
				TimePart = newValue.Value.TimeOfDay;
			}

			// Carries the old and new values that the Value callback received.
			RaiseEvent(new RoutedPropertyChangedEventArgs<DateTime?>(oldValue, newValue, ValueChangedEvent));
		}

		private DateTime? CalculateNewValueFromDatePart(DateTime? value)
		{
			if (!value.HasValue)
				return null;

			var newValue = value.Value;
			// Example: a date at 00:00 with TimePart 14:30 gives that date at 14:30, while a date
			// already at 09:15 is kept as 09:15 and TimePart is ignored.
			return newValue.TimeOfDay != TimeSpan.Zero ? newValue : (newValue.Date + TimePart);
		}
	}
}
