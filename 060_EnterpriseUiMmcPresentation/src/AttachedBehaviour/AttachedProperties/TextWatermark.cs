/*
 * Defines the Watermark and WatermarkOpacity attached properties and wires a control's events to
 * the watermark logic in the other part of this class. A change of Watermark on a ComboBox,
 * TextBox, ContentControl or PasswordBox first detaches every handler. A null value then leaves
 * the control unhooked. Any other value re-hooks Loaded, GotFocus, LostFocus and IsEnabledChanged,
 * plus TextChanged for a TextBox. A FrameworkElement watermark gets its DataContext bound to the
 * control's. For any other content the adorner is rebuilt at once.
 */
using System.Windows;
using System.Windows.Controls;
using Enterprise.Ui.Mmc.Common;
using Enterprise.Ui.Mmc.Presentation.View;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    /// <summary>
    /// Attached property to provide watermark behavior for an existing TextBox or PasswordBox.
    /// </summary>
    public static partial class TextWatermark
    {
        /// <summary>
        /// Watermark content may be any object, such as a string or a FrameworkElement; only this
        /// property's changes hook the control's events.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.RegisterAttached("Watermark",
            typeof(object),
            typeof(TextWatermark),
            new PropertyMetadata(OnWatermarkPropertyChanged));

        /// <summary>
        /// The default opacity is 0.5; it is read when an adorner is created, so changing it does
        /// not affect a watermark already shown.
        /// </summary>
        public static readonly DependencyProperty WatermarkOpacityProperty = DependencyProperty.RegisterAttached("WatermarkOpacity",
            typeof(double),
            typeof(TextWatermark),
            new PropertyMetadata(.5));

        public static object GetWatermark(DependencyObject dependencyObject)
        {
            return dependencyObject.GetValue(WatermarkProperty);
        }

        public static void SetWatermark(DependencyObject dependencyObject, object value)
        {
            dependencyObject.SetValue(WatermarkProperty, value);
        }

        public static double GetWatermarkOpacity(DependencyObject dependencyObject)
        {
            return (double)dependencyObject.GetValue(WatermarkOpacityProperty);
        }

        public static void SetWatermarkOpacity(DependencyObject dependencyObject, double value)
        {
            dependencyObject.SetValue(WatermarkOpacityProperty, value);
        }

        /// <summary>
        /// Targets that are not Controls, or not a supported control type, are ignored.
        /// </summary>
        private static void OnWatermarkPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var uninitializedControl = dependencyObject as Control;
            if (uninitializedControl == null)
                return;
            if (!IsTextWatermarkableControl(uninitializedControl))
                return;

            // Detaching everything first means repeated sets never stack handlers.
            uninitializedControl.Loaded -= UpdateVisualState;
            uninitializedControl.GotFocus -= UpdateVisualState;
            uninitializedControl.LostFocus -= UpdateVisualState;
            uninitializedControl.IsEnabledChanged -= OnIsEnabledChanged;

            // Only a TextBox has its text changes tracked; other supported controls refresh on
            // load, focus and enabled changes.
            if (uninitializedControl is TextBox)
                (uninitializedControl as TextBox).TextChanged -= TextChanged;

            // A null watermark leaves the control with no handlers attached.
            if (e.NewValue == null)
                return;

            if (uninitializedControl is TextBox)
                (uninitializedControl as TextBox).TextChanged += TextChanged;

            uninitializedControl.Loaded += UpdateVisualState;
            uninitializedControl.GotFocus += UpdateVisualState;
            uninitializedControl.LostFocus += UpdateVisualState;
            uninitializedControl.IsEnabledChanged += OnIsEnabledChanged;

            // A FrameworkElement watermark is only given the control's DataContext here; it
            // appears at the next load, focus or enabled event.
            var webPage = e.NewValue as FrameworkElement;
            
            if (webPage != null)
            {
                SetupDataContextBindingForWatermarkElement(uninitializedControl, webPage);
            }
            else
            {
                // Removing first drops an adorner built from the old content, and the update then
                // shows the new content if the control is empty.
                RemoveWatermark(uninitializedControl);
                UpdateWatermarkState(uninitializedControl);
            }
        }
    }
}
