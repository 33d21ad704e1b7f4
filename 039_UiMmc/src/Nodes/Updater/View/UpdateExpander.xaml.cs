/*
 * Code-behind for a XAML control that exposes three dependency properties: whether it is expanded,
 * a comment for its update button, and whether that comment is visible. Each CLR property only
 * wraps GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ui.Mmc.Nodes.Updater.View
{
    public sealed partial class UpdateExpander 
    {
        /// <summary>
        /// Registered without metadata, so the defaults are false, null and false, and no change
        /// callbacks run. The registered names must match the wrapper property names for XAML to
        /// resolve them.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty = 
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(UpdateExpander));

        public static readonly DependencyProperty  UpdateButtonCommentProperty =
            DependencyProperty.Register("UpdateButtonComment", typeof(string), typeof(UpdateExpander));

         public static readonly DependencyProperty IsUpdateButtonCommentVisibleProperty =
            DependencyProperty.Register("IsUpdateButtonCommentVisible", typeof(bool), typeof(UpdateExpander));

         public UpdateExpander()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keep these wrappers free of logic, because bindings and XAML set the dependency property
        /// directly and bypass them.
        /// </summary>
        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public string UpdateButtonComment
        {
            get { return (string) GetValue(UpdateButtonCommentProperty); }
            set { SetValue(UpdateButtonCommentProperty, value); }
        }

        public bool IsUpdateButtonCommentVisible
        {
            get { return (bool) GetValue(IsUpdateButtonCommentVisibleProperty); }
            set { SetValue(IsUpdateButtonCommentVisibleProperty, value); }
        }
    }
}
