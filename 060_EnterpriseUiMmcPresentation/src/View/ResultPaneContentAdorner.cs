/*
 * Content control whose look comes entirely from a default style keyed by its own type, set up by
 * the static constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
    /// <summary>
    /// A content adorner.
    /// </summary>
    public sealed class ResultPaneContentAdorner : ContentControl
    {
        static ResultPaneContentAdorner()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof (ResultPaneContentAdorner), new FrameworkPropertyMetadata(typeof (ResultPaneContentAdorner)));
        }
    }
}
