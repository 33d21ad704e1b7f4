/*
 * Public accessors for the ImageSourcesViaText attached properties. Each one passes the element to
 * AdvancedGuard.CheckValuesNotNull before reading or writing the value. The computed ImageSource
 * has a getter only, because it is written internally from the state-specific images. Setting
 * EnabledImageSource here triggers the change callback that starts state tracking. Setting the
 * disabled or mouse-over images only stores them for later selection.
 */
using System.Windows;
using System.Windows.Media;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    public static partial class ImageSourcesViaText
    {
        /// <summary>
        /// Reads the computed image through the read-only key's public DependencyProperty; this is
        /// the value to bind an Image source to.
        /// </summary>
        public static ImageSource GetImageSource(UIElement element)
        {
            AdvancedGuard.CheckValuesNotNull(element);
            return (ImageSource)element.GetValue(ImageSourcePropertyKey.DependencyProperty);
        }

        public static ImageSource GetEnabledImageSource(UIElement element)
        {
            AdvancedGuard.CheckValuesNotNull(element);
            return (ImageSource)element.GetValue(EnabledImageSourceProperty);
        }

        /// <summary>
        /// Calling this runs OnEnabledImageSourceChanged, which shows the value immediately and
        /// hooks the element's enabled and mouse events.
        /// </summary>
        public static void SetEnabledImageSource(UIElement element, ImageSource value)
        {
            AdvancedGuard.CheckValuesNotNull(element);
            element.SetValue(EnabledImageSourceProperty, value);
        }

        public static ImageSource GetDisabledImageSource(UIElement element)
        {
            AdvancedGuard.CheckValuesNotNull(element);
            return (ImageSource)element.GetValue(DisabledImageSourceProperty);
        }

        public static void SetDisabledImageSource(UIElement element, ImageSource value)
        {
            AdvancedGuard.CheckValuesNotNull(element);
            element.SetValue(DisabledImageSourceProperty, value);
        }

        public static ImageSource GetMouseOverImageSource(UIElement element)
        {
            AdvancedGuard.CheckValuesNotNull(element);
            return (ImageSource)element.GetValue(MouseOverImageSourceProperty);
        }

        public static void SetMouseOverImageSource(UIElement element, ImageSource value)
        {
            AdvancedGuard.CheckValuesNotNull(element);
            element.SetValue(MouseOverImageSourceProperty, value);
        }

        /// <summary>
        /// Text is only stored and returned here; no code shown reacts to its changes.
        /// </summary>
        public static string GetText(UIElement element)
        {
            AdvancedGuard.CheckValuesNotNull(element);
            return (string)element.GetValue(TextProperty);
        }

        public static void SetText(UIElement element, string value)
        {
            AdvancedGuard.CheckValuesNotNull(element);
            element.SetValue(TextProperty, value);
        }
    }
}
