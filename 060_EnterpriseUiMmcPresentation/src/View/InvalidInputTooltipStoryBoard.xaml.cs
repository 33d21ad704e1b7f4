using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Enterprise.Ui.Mmc.Presentation.View
{
    /// <summary>
    /// Enables animations of the standard tool tip in order to address better visibility.
    /// </summary>
    public sealed partial class InvalidInputTooltipStoryBoard
    {
        /// <summary>
        /// Builds the storyboard declared in the matching XAML.
        /// </summary>
        public InvalidInputTooltipStoryBoard()
        {
            InitializeComponent();
        }
    }
}
