/*
 * Recomputes a content control's border thickness, minimum size, corner radius and shadow space
 * from flag sets that say which sides carry a border. A change to BorderVisibility,
 * DockingBorderVisibility or HasDropShadow runs one shared callback that recalculates all of these
 * values. The constructor runs the same routine once so the defaults take effect. CornerRadius and
 * ShadowDepth are read-only dependency properties that only this recalculation writes.
 */
namespace Enterprise.Ui.Mmc.Common.View
{
    #region Using

    using System.Windows;
    using System.Windows.Controls;

    using Enterprise.Common.Helpers.FlaggedEnum;

    #endregion

    /// <summary>
    /// This content control adjusts its borders depending on its border visibility.
    /// You can set the BorderVisibility. If HasDropShadow is set to true it will reserve additional
    /// space for a drop shadow below. Using BorderVisibility also modifies CornerRadius according to
    /// the inclusion of Left, Top, Bottom, Right bits.
    /// MinWidth and MinHeight are also set to adjust for borders.
    /// </summary>
    public sealed class PanelContentControl : ContentControl
    {
        public static readonly DependencyProperty BorderVisibilityProperty =
            DependencyProperty.Register(
                "BorderVisibility",
                typeof(BorderVisibility),
                typeof(PanelContentControl),
                new PropertyMetadata(BorderVisibility.All, OnPropertyChanged));

        /// <summary>
        /// Assigned in the static constructor from the read-only key, so outside code can read this
        /// property but not set it.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty;

        /// <summary>
        /// Docking sides only add a 1-pixel border and do not affect minimum size, corners or
        /// shadow.
        /// </summary>
        public static readonly DependencyProperty DockingBorderVisibilityProperty =
            DependencyProperty.Register(
                "DockingBorderVisibility",
                typeof(BorderVisibility),
                typeof(PanelContentControl),
                new PropertyMetadata(BorderVisibility.None, OnPropertyChanged));

        public static readonly DependencyProperty HasDropShadowProperty =
            DependencyProperty.Register(
                "HasDropShadow",
                typeof(bool),
                typeof(PanelContentControl),
                new PropertyMetadata(true, OnPropertyChanged));

        public static readonly DependencyProperty ShadowDepthProperty;

        #region Static fields and constants

        /// <summary>
        /// A private key, and holding it is what allows SetValue on the read-only property, so only
        /// Refresh can change it.
        /// </summary>
        private static readonly DependencyPropertyKey CornerRadiusPropertyKey;

        private static readonly DependencyPropertyKey ShadowDepthPropertyKey;

        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Registers both read-only properties with no metadata, so until Refresh runs they hold
        /// the default CornerRadius and Thickness, which are all zero.
        /// </summary>
        static PanelContentControl()
        {
            CornerRadiusPropertyKey = DependencyProperty.RegisterReadOnly(
                "CornerRadius",
                typeof(CornerRadius),
                typeof(PanelContentControl),
                null);
            CornerRadiusProperty = CornerRadiusPropertyKey.DependencyProperty;

            ShadowDepthPropertyKey = DependencyProperty.RegisterReadOnly(
                "ShadowDepth",
                typeof(Thickness),
                typeof(PanelContentControl),
                null);
            ShadowDepthProperty = ShadowDepthPropertyKey.DependencyProperty;
        }

        public PanelContentControl()
        {
            // Without this call the derived values stay at zero until one of the three properties
            // changes, because default values do not fire change callbacks.
            this.Refresh();
        }

        #endregion

        #region Public properties

        public BorderVisibility BorderVisibility
        {
            get { return (BorderVisibility)this.GetValue(BorderVisibilityProperty); }
            set { this.SetValue(BorderVisibilityProperty, value); }
        }

        // No setter for CornerRadius
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)this.GetValue(CornerRadiusProperty); }
        }

        public BorderVisibility DockingBorderVisibility
        {
            get { return (BorderVisibility)this.GetValue(DockingBorderVisibilityProperty); }
            set { this.SetValue(DockingBorderVisibilityProperty, value); }
        }

        public bool HasDropShadow
        {
            get { return (bool)this.GetValue(HasDropShadowProperty); }
            set { this.SetValue(HasDropShadowProperty, value); }
        }

        // No setter for ShadowDepth
        public Thickness ShadowDepth
        {
            get { return (Thickness)this.GetValue(ShadowDepthProperty); }
        }

        #endregion

        #region Assistant methods

        #region Static methods

        /// <summary>
        /// The three writable properties share this change callback, and each change recomputes all
        /// derived values, not only the one affected.
        /// </summary>
        private static void OnPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs unused)
        {
            ((PanelContentControl)dependencyObject).Refresh();
        }

        #endregion

        #region Instance methods

        private void Refresh()
        {
            // Thickness uses the union of both flag sets, so BorderVisibility Left|Right with
            // DockingBorderVisibility Top gives a thickness of 1,1,1,0.
            var usedBorderVisibility = this.BorderVisibility | this.DockingBorderVisibility;

            this.BorderThickness = new Thickness(
                usedBorderVisibility.IsFlagSet(BorderVisibility.Left) ? 1 : 0,
                usedBorderVisibility.IsFlagSet(BorderVisibility.Top) ? 1 : 0,
                usedBorderVisibility.IsFlagSet(BorderVisibility.Right) ? 1 : 0,
                usedBorderVisibility.IsFlagSet(BorderVisibility.Bottom) ? 1 : 0);

            var borderVisibility = this.BorderVisibility;

            var leftBorderVisibility = borderVisibility.IsFlagSet(BorderVisibility.Left);
            bool topBorderVisibility = borderVisibility.IsFlagSet(BorderVisibility.Top);
            bool rightBorderVisibility = borderVisibility.IsFlagSet(BorderVisibility.Right);
            bool bottomBorderVisibility = borderVisibility.IsFlagSet(BorderVisibility.Bottom);

            // Each bordered side reserves 4 pixels, and a bottom border with a drop shadow
            // reserves 3 more, so All with a shadow gives MinWidth 8 and MinHeight 11.
            double minWidth = 0;
            double minHeight = 0;
            if (leftBorderVisibility)
            {
                minWidth += 4;
            }

            if (rightBorderVisibility)
            {
                minWidth += 4;
            }

            if (topBorderVisibility)
            {
                minHeight += 4;
            }

            if (bottomBorderVisibility)
            {
                minHeight += 4;

                if (this.HasDropShadow)
                {
                    minHeight += 3;
                }
            }

            // These are set as local values, which take precedence over values a style sets for
            // MinWidth and MinHeight, and the same holds for BorderThickness above.
            this.MinWidth = minWidth;
            this.MinHeight = minHeight;

            // Corners are ordered top-left, top-right, bottom-right, bottom-left, and a corner is
            // rounded by 4 only where both adjacent sides have a border, so Left|Top|Right gives
            // 4,4,0,0.
            this.SetValue(
                CornerRadiusPropertyKey,
                new CornerRadius(
                    ((topBorderVisibility && leftBorderVisibility) ? 4 : 0),
                    ((topBorderVisibility && rightBorderVisibility) ? 4 : 0),
                    ((bottomBorderVisibility && rightBorderVisibility) ? 4 : 0),
                    ((bottomBorderVisibility && leftBorderVisibility) ? 4 : 0)));

            // 3 for a drop shadow
            this.SetValue(ShadowDepthPropertyKey, (bottomBorderVisibility && this.HasDropShadow) ? new Thickness(0, 0, 0, 3) : new Thickness());
        }

        #endregion

        #endregion
    }
}
