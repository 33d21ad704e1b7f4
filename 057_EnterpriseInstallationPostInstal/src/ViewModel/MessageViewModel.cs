/*
 * Base view model holding a plain text message for message pages.
 */
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Installation.PostInstallationWizard.ViewModel
{
    public class MessageViewModel : ViewModelBase
    {
        public string Message { get; set; }
    }
}
