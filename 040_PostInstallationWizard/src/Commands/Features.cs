/*
 * Lists the selectable features with explicit integer values zero through three.
 */
namespace PostInstallationWizard.Commands {
    public enum Features {
        
        Antispam = 0,
        
        AntivirusVsapi = 1,
        
        AntivirusTransport = 2,
        
        AdminConsole = 3,
    }
}
