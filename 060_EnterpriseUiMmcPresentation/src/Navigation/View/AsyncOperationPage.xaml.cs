/*
 * Code-behind that builds the page's XAML-defined content when it is constructed.
 */
namespace Enterprise.Ui.Mmc.Presentation.Navigation.View
{
    public sealed partial class AsyncOperationPage
    {
        public AsyncOperationPage()
        {
            InitializeComponent();
        }
    }
}
