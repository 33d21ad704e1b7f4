/*
 * Copies every new value of the Source attached property into the Destination attached property on
 * the same object. Destination has no callback of its own, so a value set on it directly is not
 * pushed back to Source. Destination simply keeps whatever Source last held, until Source changes
 * again.
 */
using System.Windows;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour 
{
    public sealed class ReadonlyDependencyPropertyPusherBehavior
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.RegisterAttached(
            "Source", typeof(object), typeof(ReadonlyDependencyPropertyPusherBehavior),
            new PropertyMetadata(OnSourcePropertyChanged));

        public static readonly DependencyProperty DestinationProperty = DependencyProperty.RegisterAttached(
            "Destination", typeof(object), typeof(ReadonlyDependencyPropertyPusherBehavior));

        public static object GetSource(DependencyObject dependencyObject)
        {
            return dependencyObject.GetValue(SourceProperty);
        }

        public static void SetSource(DependencyObject dependencyObject, object value)
        {
            dependencyObject.SetValue(SourceProperty, value);
        }

        public static object GetDestination(DependencyObject dependencyObject)
        {
            return dependencyObject.GetValue(DestinationProperty);
        }

        public static void SetDestination(DependencyObject dependencyObject, object value)
        {
            dependencyObject.SetValue(DestinationProperty, value);
        }

        private static void OnSourcePropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            // Writes Destination through its normal setter on each Source change, including when
            // the new value is null.
            SetDestination(dependencyObject, e.NewValue);
        }
    }
}
