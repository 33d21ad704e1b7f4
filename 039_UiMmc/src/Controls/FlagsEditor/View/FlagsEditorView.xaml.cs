/*
 * Code-behind for a WPF user control whose layout is defined in XAML; the constructor only loads
 * that markup through InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Ui.Mmc.Controls.FlagsEditor.View
{
    /// <summary>
    /// Interaction logic for FlagsEditorView.xaml
    /// </summary>
    public partial class FlagsEditorView : UserControl
    {
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public FlagsEditorView()
        {
            InitializeComponent();
        }
    }
}
