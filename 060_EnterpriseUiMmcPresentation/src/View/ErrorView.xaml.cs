/*
 * Code-behind that loads its XAML content and exposes a static width value of 700.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
    public sealed partial class ErrorView : UserControl
    {
        public static readonly int MaxWidthInsideDialog = 700;

        public ErrorView()
        {
            InitializeComponent();
        }
    }
}
