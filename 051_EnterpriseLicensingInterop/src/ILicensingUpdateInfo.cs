/*
 * Declares an update package: a settable UpdateStateInfo plus read-only blacklist and registry
 * binary collections.
 */
namespace Enterprise.Licensing.Interop
{
    public interface ILicensingUpdateInfo
    {
        UpdateStateInfo UpdateState {get; set;}
        ILicensingBinaries BlacklistsCollection {get; }
        ILicensingBinaries RegistryCollection {get;}
    }
}
