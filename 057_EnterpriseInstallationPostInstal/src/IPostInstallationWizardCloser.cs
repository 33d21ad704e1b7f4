/*
 * Extends the closeable contract with a method that closes only if a closing event was raised.
 */
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Installation.PostInstallationWizard {
    public interface IPostInstallationWizardCloser : ICloseable {
        void CloseIfClosingEventRaised();
    }
}
