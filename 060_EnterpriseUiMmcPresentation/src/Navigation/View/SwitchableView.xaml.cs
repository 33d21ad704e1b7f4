/*
 * Code-behind that builds the view's XAML-defined content when it is constructed.
 */
namespace Enterprise.Ui.Mmc.Presentation.Navigation.View
{
    public sealed partial class SwitchableView
    {
        public SwitchableView()
        {
            InitializeComponent();
        }
    }
}
