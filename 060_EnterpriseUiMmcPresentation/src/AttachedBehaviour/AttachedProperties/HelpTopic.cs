using System.Windows;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    /// <summary>
    /// Provides an attached property HelpTopic to specify help topic.
    /// </summary>
    public static class HelpTopic
    {
        /// <summary>
        /// Gets or sets helpTopicProperty.
        /// </summary>
        public static readonly DependencyProperty HelpTopicProperty = DependencyProperty.RegisterAttached("HelpTopic", typeof(string), typeof(HelpTopic), new FrameworkPropertyMetadata() { Inherits = true });

        /// <summary>
        /// This method is used to get attached HelpTopicProperty text value.
        /// </summary>
        /// <param name="dependencyObject"> The dependency object. </param>
        /// <returns> The attached HelpTopicProperty text value. </returns>
        public static string GetHelpTopic(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(HelpTopicProperty);
        }

        /// <summary>
        /// This method is used to set attached HelpTopicProperty text value.
        /// </summary>
        /// <param name="dependencyObject"> The dependency object. </param>
        /// <param name="value"> The value to set. </param>
        public static void SetHelpTopic(DependencyObject dependencyObject, string value)
        {
            dependencyObject.SetValue(HelpTopicProperty, value);
        }
    }
}
