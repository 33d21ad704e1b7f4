/*
 * Makes Expanders that share a group name act as an accordion: expanding one collapses the others.
 * GroupName is an inherited attached string. On each element where it changes, the change handler
 * normalises it and adds an Expanded handler when the name is non-empty. When an Expander bubbles
 * Expanded, the handler climbs to the visual root, gathers the Expanders in that tree with the
 * same group name, and collapses every one except the one that raised the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    public static class ExpanderListBehavior
    {
        /// <summary>
        /// Inherits is set, so putting GroupName on a container passes it to the descendants, and
        /// the change callback also runs on those that are UIElements.
        /// </summary>
        public static readonly DependencyProperty GroupNameProperty =
            DependencyProperty.RegisterAttached(
                "GroupName", typeof(String), typeof(ExpanderListBehavior),
                new FrameworkPropertyMetadata()
                {
                    Inherits = true,
                    PropertyChangedCallback = GroupNameChangedHandler,
                }
            );
        #region Public methods

        public static void GroupNameChangedHandler(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var uiElement = sender as UIElement;
            if (uiElement == null) return;

            // Turns null into an empty string. Other values are turned into text with
            // String.Format.
            var groupName = String.Format("{0}", args.NewValue ?? String.Empty);
            // SetCurrentValue writes back the normalised string without replacing the value that
            // was set locally or through a binding.
            sender.SetCurrentValue(GroupNameProperty, groupName);

            // Each change replaces the handler, and an empty group name leaves none attached.
            uiElement.RemoveHandler(Expander.ExpandedEvent, new RoutedEventHandler(OnExpanded));
            if (groupName.Length == 0) return;
            uiElement.AddHandler(Expander.ExpandedEvent, new RoutedEventHandler(OnExpanded));
        }

        static public void SetGroupName(FrameworkElement frameworkElement, string groupName)
        {
            frameworkElement.SetValue(GroupNameProperty, groupName);
        }

        static public string GetGroupName(DependencyObject obj)
        {
            // Never returns null; elements with no group read as an empty string, which never
            // equals a real group name.
            return String.Format("{0}", obj.GetValue(GroupNameProperty) ?? String.Empty);
        }

        #endregion Public methods

        #region Private methods

        private static void OnExpanded(object sender, RoutedEventArgs arguments)
        {
            var uiElement = sender as UIElement;
            if (uiElement == null) return;

            // OriginalSource is the Expander that actually expanded, even when a nested element
            // handles the event.
            var expander = arguments.OriginalSource as Expander;
            if (expander == null) return;

            // Compares by reference, so only the Expander that was just expanded keeps its state.
            var excludeSelf = new Func<Expander, bool>(it => !Object.ReferenceEquals(expander, it));
            var rootOfRoots = FindLogicalRoot(uiElement);
            // The group name is the current value on the element.
            var groupName = GetGroupName(uiElement);
            foreach (var other in FindExpanders(rootOfRoots, groupName).Where(excludeSelf))
            {
                // Collapsing raises Collapsed, not Expanded, so this loop does not start the
                // handler again.
                other.IsExpanded = false;
                other.InvalidateMeasure();
            }
        }

        private static DependencyObject FindLogicalRoot(DependencyObject node)
        {
            var parentOfNode = VisualTreeHelper.GetParent(node);
            // Walks up visual parents, not logical ones, until none is left, so the search covers
            // the whole visual tree the element belongs to.
            return parentOfNode != null ? FindLogicalRoot(parentOfNode) : node;
        }

        private static IEnumerable<Expander> FindExpanders(DependencyObject node, string groupName)
        {
            var expander = node as Expander;
            if (expander != null)
            {
                // Stops at each Expander and does not look inside it, so Expanders nested in
                // another Expander are never collapsed by this search.
                if (groupName == null || GetGroupName(expander) == groupName) yield return expander;
            }
            else
            {
                for (var i = 0; i < VisualTreeHelper.GetChildrenCount(node); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(node, i);
                    foreach (var item in FindExpanders(child, groupName))
                    {
                        yield return item;
                    }
                }
            }
        }

        #endregion Private methods
    }
}
