/*
 * Forwards mouse-wheel input from an element to its logical parent when AllowParentScrolling is
 * set on that element. Any change of the flag hooks PreviewMouseWheel once, and the handler
 * rechecks the flag on each event, so setting it false turns forwarding off without unhooking.
 * Forwarding is skipped when a ScrollViewer inside the element has more content than it can show,
 * so that inner viewer keeps the wheel. Otherwise a fresh MouseWheel event with the same device,
 * timestamp and delta is raised on the parent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Enterprise.Ui.Mmc.Presentation.View;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    /// <summary>
    /// Bubbles up the MouseWheel event when the child scroll viewer does not actually scroll.
    /// </summary>
    public static class ScrollingBehavior
    {
        /// <summary>
        /// Inherits is false, so only the element the flag is set on forwards; its descendants do
        /// not.
        /// </summary>
        public static readonly DependencyProperty AllowParentScrollingProperty = 
            DependencyProperty.RegisterAttached("AllowParentScrolling", typeof(bool), typeof(ScrollingBehavior), new FrameworkPropertyMetadata
            {
                Inherits = false,
                PropertyChangedCallback = AllowParentScrollingHandler
            });

        /// <summary>
        /// Hooks on every change, including to false; the remove-then-add pair keeps a single
        /// subscription, and non-FrameworkElement targets are ignored.
        /// </summary>
        public static void AllowParentScrollingHandler(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var frameworkElement = sender as FrameworkElement;

            if (frameworkElement == null)
                return;

            frameworkElement.PreviewMouseWheel -= PreviewMouseWheelHandler;
            frameworkElement.PreviewMouseWheel += PreviewMouseWheelHandler;
        }

        /// <summary>
        /// The groupName parameter carries the boolean flag.
        /// </summary>
        public static void SetAllowParentScrolling(FrameworkElement frameworkElement, bool groupName)
        {
            frameworkElement.SetValue(AllowParentScrollingProperty, groupName);
        }

        public static bool GetAllowParentScrolling(DependencyObject obj)
        {
            // Treats a missing value as false.
            return (bool)(obj.GetValue(AllowParentScrollingProperty) ?? false);
        }

        private static void PreviewMouseWheelHandler(object sender, MouseWheelEventArgs mouseWeelArguments)
        {
            var frameworkElement = sender as FrameworkElement;

            if (frameworkElement == null)
                return;

            if (!GetAllowParentScrolling(frameworkElement))
                return;

            // Uses the logical parent, not the visual one; an element with no logical parent
            // forwards nothing.
            var parentElement = frameworkElement.Parent as UIElement;

            if (parentElement == null)
                return;

            // When a scrollbar is present, we assume that the developer wants to disable just the child scrolling
            var childScrollViewer = frameworkElement.FindChild<ScrollViewer>();

            // Content overflows when the viewport is shorter than the extent, e.g. viewport 100
            // and extent 300; then the event is left to the child viewer.
            if (childScrollViewer != null && childScrollViewer.ViewportHeight < childScrollViewer.ExtentHeight)
                return;

            // The original event is not marked handled; the copy is raised as MouseWheel with the
            // sender as its source.
            var eventArguments = new MouseWheelEventArgs(
                mouseWeelArguments.MouseDevice, mouseWeelArguments.Timestamp, mouseWeelArguments.Delta)
            {
                RoutedEvent = UIElement.MouseWheelEvent,
                Source = sender
            };

            parentElement.RaiseEvent(eventArguments);
        }
    }
}
