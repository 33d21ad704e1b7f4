/*
 * Sizes controls to the largest content they might show, so they do not jump in size when that
 * content changes. WideEnoughCombobox measures a ComboBox's popup scroll viewer at unlimited size
 * and uses the result to set the MinWidth of the ComboBox's content presenter. It does this on
 * Loaded and SourceUpdated. AdaptToContent temporarily puts each given value into a ContentControl
 * as its content and lays it out. It then raises the control's MinWidth and MinHeight to the
 * largest ActualWidth and ActualHeight seen. The original content and any Content binding are
 * restored afterwards.
 */
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Enterprise.Ui.Mmc.Presentation.View;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    // See e.g. http://stackoverflow.com/questions/712562/make-a-wpf-combobox-the-width-of-its-largest-item
    // or http://stackoverflow.com/questions/544200/switch-window-size-based-on-content/544621#544621
    public static class SizeAdaptingBehavior
    {
        /// <summary>
        /// Inherits is true, so setting the flag on a container passes it to descendant ComboBoxes,
        /// and each one whose value changes gets the callback.
        /// </summary>
        public static readonly DependencyProperty WideEnoughComboboxProperty = DependencyProperty.RegisterAttached(
            "WideEnoughCombobox", 
            typeof (bool), 
            typeof (SizeAdaptingBehavior), 
            new FrameworkPropertyMetadata
            {
                Inherits = true,
                PropertyChangedCallback = WideEnoughChangedHandler
            });
        
        /// <summary>
        /// Holds the candidate contents to measure; not inherited.
        /// </summary>
        public static readonly DependencyProperty AdaptToContentProperty = DependencyProperty.RegisterAttached(
            "AdaptToContent", 
            typeof (IEnumerable), 
            typeof (SizeAdaptingBehavior), 
            new FrameworkPropertyMetadata
            {
                Inherits = false,
                PropertyChangedCallback = AdaptToContentHandler
            });


        public static void SetWideEnoughCombobox(FrameworkElement frameworkElement, bool wideEnoughCombobox)
        {
            frameworkElement.SetValue(WideEnoughComboboxProperty, wideEnoughCombobox);
        }

        public static bool GetWideEnoughCombobox(DependencyObject obj)
        {
            // Treats a missing value as false.
            return (bool)(obj.GetValue(WideEnoughComboboxProperty) ?? false);
        }


        public static void SetAdaptToContent(FrameworkElement frameworkElement, IEnumerable possibleValues)
        {
            frameworkElement.SetValue(AdaptToContentProperty, possibleValues);
        }

        public static IEnumerable GetAdaptToContent(DependencyObject obj)
        {
            // Returns an empty sequence when the property is unset.
            return (IEnumerable)(obj.GetValue(AdaptToContentProperty) ?? Enumerable.Empty<object>());
        }

        private static void WideEnoughChangedHandler(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ComboBox comboBox = sender as ComboBox;

            if (comboBox == null)
                return;

            // Handlers are added on every change and not removed here; SetComboboxWidth rechecks
            // the flag, so once the flag is false they do nothing.
            comboBox.SourceUpdated += (_, __) => SetComboboxWidth(comboBox);
            comboBox.Loaded += (_, __) => SetComboboxWidth(comboBox);
        }

        private static void SetComboboxWidth(ComboBox comboBox)
        {
            // Leaves the width alone when the flag is off, including after it was switched off
            // later.
            if (!GetWideEnoughCombobox(comboBox))
                return;

            // Uses the Popup that FindChild returns from the ComboBox's tree; if there is none, or
            // the popup has no child yet, nothing changes.
            Popup popUp = comboBox.FindChild<Popup>();

            if (popUp == null || popUp.Child == null)
                return;

            ScrollViewer scrollView = popUp.Child.FindChild<ScrollViewer>();

            if (scrollView == null)
                return;

            // Measuring with infinite space gives the list's unconstrained width, i.e. the width
            // of its widest item.
            scrollView.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

            double largestWidth = scrollView.DesiredSize.Width;
            ContentPresenter contentPresenter = comboBox.FindChild<ContentPresenter>();

            if (contentPresenter == null)
                return;

            // Subtracts the presenter's horizontal margins; e.g. desired width 150 with margins 2
            // and 2 gives MinWidth 146.
            contentPresenter.MinWidth = largestWidth - contentPresenter.Margin.Left - contentPresenter.Margin.Right;
        }

        /// <summary>
        /// Ignores targets that are not ContentControls, and values that are not sequences,
        /// including null.
        /// </summary>
        private static void AdaptToContentHandler(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ContentControl contentControl = sender as ContentControl;
            IEnumerable possibleValues = args.NewValue as IEnumerable;

            if (contentControl == null || possibleValues == null)
                return;

            // Measures once now and again on each Loaded event.
            AdaptToPossibleContent(contentControl, possibleValues);
            contentControl.Loaded += (_, __) => AdaptToPossibleContent(contentControl, possibleValues);
        }

        private static void AdaptToPossibleContent(ContentControl contentControl, IEnumerable possibleValues)
        {
            // Saves the binding, content and current minimums so they can be restored and used as
            // starting points.
            Binding currentContentBinding = BindingOperations.GetBinding(contentControl, ContentControl.ContentProperty);
            object currentContent = contentControl.Content;
            double minWidth = contentControl.MinWidth;
            double minHeight = contentControl.MinHeight;

            try
            {
                // The binding is cleared for the trial assignments and put back in the finally
                // block, since assigning Content directly would otherwise replace it.
                BindingOperations.ClearBinding(contentControl, ContentControl.ContentProperty);

                foreach (object possibleContent in possibleValues)
                {
                    contentControl.Content = possibleContent;
                    // Forces a synchronous layout pass so ActualWidth and ActualHeight reflect the
                    // trial content.
                    contentControl.UpdateLayout();

                    AdaptValue(ref minWidth, contentControl.ActualWidth);
                    AdaptValue(ref minHeight, contentControl.ActualHeight);
                }
            }
            finally
            {
                // Restoring in finally keeps the original content and binding even if a layout
                // pass throws; the minimums are then not applied.
                contentControl.Content = currentContent;

                if (currentContentBinding != null)
                    BindingOperations.SetBinding(contentControl, ContentControl.ContentProperty, currentContentBinding);
            }

            // Minimums only grow: existing MinWidth 0 with candidate widths 80 and 120 gives 120.
            contentControl.MinWidth = minWidth;
            contentControl.MinHeight = minHeight;
        }

        private static void AdaptValue(ref double currentValue, double possibleValue)
        {
            // A NaN current value is replaced by the candidate; otherwise the larger of the two is
            // kept.
            currentValue = double.IsNaN(currentValue) || possibleValue > currentValue
                ? possibleValue
                : currentValue;
        }
    }
}
