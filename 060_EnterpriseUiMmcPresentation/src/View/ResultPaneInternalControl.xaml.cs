/*
 * Code-behind that only loads this control's content defined in XAML.
 */
namespace Enterprise.Ui.Mmc.Presentation.View
{
    public sealed partial class ResultPaneInternalControl
    {
        public ResultPaneInternalControl()
        {
            InitializeComponent();
        }
    }
}
