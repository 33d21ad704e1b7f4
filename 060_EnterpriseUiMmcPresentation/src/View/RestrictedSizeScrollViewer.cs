/*
 * A scroll viewer that, after each layout pass, sets its content's Width and/or Height to the
 * current viewport size. The content then fits the visible area instead of the host's full extent.
 * The size written never goes below a floor: MinimumViewportWidth or MinimumViewportHeight when
 * set, else the content's own MinWidth or MinHeight. Both restrictions are off by default. The
 * content must be a FrameworkElement, set through ContentItem, which is the XAML content property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Enterprise.Ui.Mmc.Presentation.View
{
    /// <summary>
    /// A ScrollViewer that allows to set a bounding box for its viewport. This can
    /// help the GUI a lot because MMC usually provides gigantic sized views (even
    /// bigger than 10,000 pixels in each dimension), where the graphics engine of WPF
    /// becomes weak rendering ScrollViewer with hidden scroll bars.
    /// </summary>
    [ContentProperty("ContentItem")]
    public sealed class RestrictedSizeScrollViewer : ScrollViewer
    {
        /// <summary>
        /// Off by default; when on, the content's Width follows ViewportWidth after each layout
        /// pass.
        /// </summary>
        public static readonly DependencyProperty RestrictByWidthProperty = DependencyProperty.Register("RestrictByWidthProperty", typeof (bool), typeof (RestrictedSizeScrollViewer), new PropertyMetadata(false));

        /// <summary>
        /// Off by default; when on, the content's Height follows ViewportHeight after each layout
        /// pass.
        /// </summary>
        public static readonly DependencyProperty RestrictByHeightProperty = DependencyProperty.Register("RestrictByHeightProperty", typeof (bool), typeof (RestrictedSizeScrollViewer), new PropertyMetadata(false));

        /// <summary>
        /// NaN means unset, and then the content's MinWidth is the floor.
        /// </summary>
        public static readonly DependencyProperty MinimumViewportWidthProperty = DependencyProperty.Register("MinimumViewportWidthProperty", typeof (double), typeof (RestrictedSizeScrollViewer), new PropertyMetadata(double.NaN));

        /// <summary>
        /// NaN means unset, and then the content's MinHeight is the floor.
        /// </summary>
        public static readonly DependencyProperty MinimumViewportHeightProperty = DependencyProperty.Register("MinimumViewportHeightProperty", typeof (double), typeof (RestrictedSizeScrollViewer), new PropertyMetadata(double.NaN));

        public RestrictedSizeScrollViewer()
        {
            // Runs after each layout pass; each enabled dimension is handled on its own, so width
            // and height can be restricted separately.
            LayoutUpdated += (Object sender, EventArgs args) =>
                {
                    if (RestrictByWidth)
                    {
                        SetContentSize(FrameworkElement.WidthProperty, FrameworkElement.MinWidthProperty, MinimumViewportWidthProperty, ViewportWidth);
                    }
                    if (RestrictByHeight)
                    {
                        SetContentSize(FrameworkElement.HeightProperty, FrameworkElement.MinHeightProperty, MinimumViewportHeightProperty, ViewportHeight);
                    }
                };
        }

        public FrameworkElement ContentItem
        {
            get
            {
                // Content that is not a FrameworkElement fails this cast.
                return (FrameworkElement) Content;
            }
            set
            {
                Content = value;
            }
        }

        public bool RestrictByWidth
        {
            get
            {
                return (bool) GetValue(RestrictByWidthProperty);
            }
            set
            {
                SetValue(RestrictByWidthProperty, value);
            }
        }

        public bool RestrictByHeight
        {
            get
            {
                return (bool) GetValue(RestrictByHeightProperty);
            }
            set
            {
                SetValue(RestrictByHeightProperty, value);
            }
        }

        public double MinimumViewportWidth
        {
            get
            {
                return (double) GetValue(MinimumViewportWidthProperty);
            }
            set
            {
                SetValue(MinimumViewportWidthProperty, value);
            }
        }

        public double MinimumViewportHeight
        {
            get
            {
                return (double) GetValue(MinimumViewportHeightProperty);
            }
            set
            {
                SetValue(MinimumViewportHeightProperty, value);
            }
        }

        /// <summary>
        /// Picks the floor for one dimension: this viewer's own minimum if it is a number, else the
        /// content's MinWidth or MinHeight.
        /// </summary>
        private double GetMinimumSize(DependencyProperty contentSizeProperty, DependencyProperty mySizeProperty)
        {
            var mySize = this.GetValue<double>(mySizeProperty);
            var contentSize = ContentItem.GetValue<double>(contentSizeProperty);
            if (!double.IsNaN(mySize))
            {
                return mySize;
            }
            return contentSize;
        }

        private void SetContentSize(DependencyProperty sizeProperty, DependencyProperty contentMinSizeProperty, DependencyProperty myMinSizeProperty, double newSize)
        {
            var minimumAllowedSize = GetMinimumSize(contentMinSizeProperty, myMinSizeProperty);
            // Example: with a viewport of 300 and a MinimumViewportWidth of 500, the Width becomes
            // 500 and the content overflows into scrolling; with a viewport of 800 it becomes 800.
            // A NaN floor counts as 0.
            ContentItem.SetValue(sizeProperty, Math.Max(newSize, double.IsNaN(minimumAllowedSize) ? 0 : minimumAllowedSize));
        }
    }
}
