/*
 * Registers attached image properties for an element's enabled, disabled and mouse-over states,
 * plus a text value, and keeps a computed read-only ImageSource in step with the element's state.
 * Setting EnabledImageSource copies the new value straight into the computed property. It also
 * subscribes the element to IsEnabledChanged, MouseEnter and MouseLeave, and each of those events
 * picks the image again through SetImageSource. Only EnabledImageSource has a change callback, so
 * setting the disabled or mouse-over image alone attaches no handlers and leaves the shown image
 * unchanged until one of those events fires.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    static partial class ImageSourcesViaText
    {
        /// <summary>
        /// Read-only key: only this class can write the computed image; readers go through the
        /// key's DependencyProperty in GetImageSource.
        /// </summary>
        private static readonly DependencyPropertyKey ImageSourcePropertyKey;
        private static readonly DependencyProperty EnabledImageSourceProperty;
        private static readonly DependencyProperty DisabledImageSourceProperty;
        private static readonly DependencyProperty MouseOverImageSourceProperty;
        private static readonly DependencyProperty TextProperty;

        static ImageSourcesViaText()
        {
            Type ownerType = typeof(ImageSourcesViaText);
            Type imageSourceType = typeof(ImageSource);
            ImageSourcePropertyKey = DependencyProperty.RegisterAttachedReadOnly("ImageSource", imageSourceType, ownerType, null);
            // The change callback sits on the enabled image alone, so EnabledImageSource must be
            // set for the state tracking to start.
            var metadata = new PropertyMetadata(null, new PropertyChangedCallback(OnEnabledImageSourceChanged));
            EnabledImageSourceProperty = DependencyProperty.RegisterAttached("EnabledImageSource", imageSourceType, ownerType, metadata);
            DisabledImageSourceProperty = DependencyProperty.RegisterAttached("DisabledImageSource", imageSourceType, ownerType, null);
            MouseOverImageSourceProperty = DependencyProperty.RegisterAttached("MouseOverImageSource", imageSourceType, ownerType, null);
            TextProperty = DependencyProperty.RegisterAttached("Text", typeof(string), ownerType, null);
        }

        private static void OnEnabledImageSourceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            Guard.CheckTrue(dependencyObject is UIElement, "dependencyObject");
            var uiElement = (UIElement)dependencyObject;
            // The new enabled image is shown at once, whatever the element's current enabled or
            // mouse-over state; the state-specific image is chosen at the next tracked event.
            uiElement.SetValue(ImageSourcePropertyKey, eventArgs.NewValue);

            // Removing before adding keeps exactly one subscription per element when the enabled
            // image is set repeatedly; removing a handler that was never attached has no effect.
            uiElement.IsEnabledChanged -= OnIsEnabledChanged;
            uiElement.MouseEnter -= OnMouseEnterOrLeave;
            uiElement.MouseLeave -= OnMouseEnterOrLeave;

            uiElement.IsEnabledChanged += OnIsEnabledChanged;
            uiElement.MouseEnter += OnMouseEnterOrLeave;
            uiElement.MouseLeave += OnMouseEnterOrLeave;
        }

        private static void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs unused)
        {
            SetImageSource(sender);
        }

        /// <summary>
        /// One handler serves both MouseEnter and MouseLeave; the second parameter is typed object
        /// so the method group fits either event.
        /// </summary>
        private static void OnMouseEnterOrLeave(object sender, object unused)
        {
            SetImageSource(sender);
        }

        private static void SetImageSource(object sender)
        {
            Guard.CheckTrue(sender is UIElement, "sender");
            var uiElement = (UIElement)sender;
            ImageSource imageSource;

            // Disabled takes priority over mouse-over, and a missing state image falls back to the
            // enabled one; e.g. a disabled element with no DisabledImageSource keeps showing
            // EnabledImageSource.
            if (!uiElement.IsEnabled)
                imageSource = GetDisabledImageSource(uiElement) ?? GetEnabledImageSource(uiElement);
            else if (uiElement.IsMouseOver)
                imageSource = GetMouseOverImageSource(uiElement) ?? GetEnabledImageSource(uiElement);
            else
                imageSource = GetEnabledImageSource(uiElement);

            uiElement.SetValue(ImageSourcePropertyKey, imageSource);
        }
    }
}
