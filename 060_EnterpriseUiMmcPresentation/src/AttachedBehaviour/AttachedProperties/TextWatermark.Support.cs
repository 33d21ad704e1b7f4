/*
 * Decides when a watermark adorner should be on a control and adds or removes it. Every hooked
 * event (text change, enabled change, load or focus change) goes through UpdateWatermarkState.
 * That method shows the watermark only when the control is unfocused, enabled and empty. When one
 * is shown it adds a single WatermarkAdorner to the control's adorner layer; otherwise it removes
 * any that exists. The adorner holds a WatermarkContentPresenter carrying the watermark content
 * and the configured opacity, and text boxes get an extra left offset.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using Enterprise.Ui.Mmc.Presentation.View;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    static partial class TextWatermark
    {
        /// <summary>
        /// Binds the watermark element's DataContext one way to the control's DataContext, so
        /// bindings inside a watermark element resolve against the control's data.
        /// </summary>
        private static void SetupDataContextBindingForWatermarkElement(Control control, FrameworkElement watermarkObject)
        {
            var dataContextBinding = new Binding
            {
                Source = control,
                Path = new PropertyPath("DataContext"),
                Mode = BindingMode.OneWay,
            };

            watermarkObject.SetBinding(FrameworkElement.DataContextProperty, dataContextBinding);
        }

        /// <summary>
        /// ComboBox, TextBox and PasswordBox are listed separately because none of them derives
        /// from ContentControl.
        /// </summary>
        private static bool IsTextWatermarkableControl(Control control)
        {
            return control is ComboBox
                || control is TextBox
                || control is ContentControl
                || control is PasswordBox;
        }

        /// <summary>
        /// The sender casts assume the handlers were attached only to Controls, which
        /// OnWatermarkPropertyChanged ensures.
        /// </summary>
        private static void TextChanged(object sender, TextChangedEventArgs e)
        {
            var uiElement = (UIElement)sender;
            UpdateWatermarkState(uiElement);
        }

        private static void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var uiElement = (UIElement)sender;
            UpdateWatermarkState(uiElement);
        }

        private static void UpdateVisualState(object sender, RoutedEventArgs e)
        {
            var uiElement = (UIElement)sender;
            UpdateWatermarkState(uiElement);
        }

        /// <summary>
        /// Checking IsWatermarkShowing first avoids stacking a second adorner; removal when none
        /// exists returns early.
        /// </summary>
        private static void UpdateWatermarkState(UIElement uiElement)
        {
            bool watermarkOn = ShouldShowWatermark(uiElement);

            if (watermarkOn)
            {
                if (!IsWatermarkShowing(uiElement))
                    ShowWatermark(uiElement);
            }
            else
                RemoveWatermark(uiElement);
        }

        private static WatermarkAdorner GetWatermarkAdorner(UIElement uiElement)
        {
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(uiElement);

            if (adornerLayer == null)
                return null;

            Adorner[] adorners = adornerLayer.GetAdorners(uiElement);

            if (adorners == null)
                return null;

            // Returns the first WatermarkAdorner among the element's adorners, or null; other
            // adorner types are ignored.
            return (WatermarkAdorner)adorners.FirstOrDefault(adorner => adorner is WatermarkAdorner);
        }

        private static bool IsWatermarkShowing(UIElement element)
        {
            return GetWatermarkAdorner(element) != null;
        }

        private static void RemoveWatermark(UIElement uiElement)
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(uiElement);

            if (layer == null)
                return;

            WatermarkAdorner adorner = GetWatermarkAdorner(uiElement);

            if (adorner == null)
                return;

            // Hides the adorner before taking it out of the layer.
            adorner.Visibility = Visibility.Hidden;
            layer.Remove(adorner);
        }

        private static void ShowWatermark(UIElement control)
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(control);

            // Without an adorner layer nothing is shown; a later load, focus or enabled event
            // tries again.
            if (layer == null) 
                return;

            object watermarkContent = GetWatermark(control);
            ContentPresenter watermarkPresenter = CreateWatermarkPresenter(control, watermarkContent);
            var watermarkAdorner = new WatermarkAdorner(control, watermarkPresenter);

            // Every TextBoxBase, not only TextBox, gets the watermark moved 3 units right, added
            // to the adorner's existing left margin.
            if (control is TextBoxBase) 
                watermarkAdorner.Margin = new Thickness(
                    watermarkAdorner.Margin.Left + 3,
                    watermarkAdorner.Margin.Top,
                    watermarkAdorner.Margin.Right,
                    watermarkAdorner.Margin.Bottom);

            layer.Add(watermarkAdorner);
        }

        /// <summary>
        /// Opacity comes from the WatermarkOpacity attached property, 0.5 unless set.
        /// </summary>
        private static ContentPresenter CreateWatermarkPresenter(DependencyObject watermarkedObject, object watermarkContent)
        {
            var watermarkPresenter = new WatermarkContentPresenter(watermarkedObject)
            {
                Content = watermarkContent,
                Opacity = GetWatermarkOpacity(watermarkedObject)
            };

            return watermarkPresenter;
        }

        /// <summary>
        /// For example, a focused text box never shows the watermark, even when empty.
        /// </summary>
        private static bool ShouldShowWatermark(UIElement control)
        {
            return !control.IsFocused && control.IsEnabled && IsControlEmpty(control);
        }

        private static bool IsControlEmpty(UIElement control)
        {
            // A PasswordBox always counts as empty, so its watermark depends only on focus and
            // enabled state.
            if (control is PasswordBox)
                return true;

            DependencyProperty textDependencyProperty = GetTextDependencyProperty(control);

            // The value is converted with ToString and a null value counts as empty; for a
            // ContentControl, any non-null content whose ToString is non-empty counts as filled.
            if (textDependencyProperty != null)
                return string.IsNullOrEmpty((control.GetValue(textDependencyProperty) ?? string.Empty).ToString());

            return true;
        }

        private static DependencyProperty GetTextDependencyProperty(UIElement uiElement)
        {
            // ComboBox is tested before TextBoxBase and ContentControl; a control matching none of
            // them yields null and counts as empty.
            if (uiElement is ComboBox)
                return ComboBox.TextProperty;

            if (uiElement is TextBoxBase)
                return TextBox.TextProperty;

            if (uiElement is ContentControl)
                return ContentControl.ContentProperty;

            return null;
        }
    }
}
