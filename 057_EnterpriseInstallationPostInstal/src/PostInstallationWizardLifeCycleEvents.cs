/*
 * Names two wizard life-cycle points, initialized and closed, numbered 0 and 1.
 */
namespace Enterprise.Installation.PostInstallationWizard {
    public enum PostInstallationWizardLifeCycleEvents {
        Initialized = 0,
        Closed = 1
    }
}
