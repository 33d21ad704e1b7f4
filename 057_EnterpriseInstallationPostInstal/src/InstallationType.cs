/*
 * Lists two installation modes, silent and interactive, fixed at 0 and 1.
 */
namespace Enterprise.Installation.PostInstallationWizard {
    public enum InstallationType {
        Silent = 0,

        Interactive = 1
    }
}
