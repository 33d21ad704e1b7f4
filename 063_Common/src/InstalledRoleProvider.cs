/*
 * Each call to GetPrototype creates a fresh subset through the subset type manager and fills its
 * three role flags from IExchangeServerEnvironment. The result therefore reflects the registry at
 * call time rather than any saved value.
 */
using Configuration.SecurityForExchange;
using Enterprise.Common;
using Enterprise.Configuration;
using Enterprise.Configuration.Storage;

namespace Common
{
    /// <summary>
    /// Read-only storage that builds the installed roles subset from the live server environment
    /// instead of stored data.
    /// </summary>
    public sealed class InstalledRoleProvider : ReadonlyPrototypeBasedSubsetStorage<IInstalledRoleSubset>
    {
        private readonly SubsetTypeManager _subsetTypeManager;
        private readonly IExchangeServerEnvironment _exchangeServerEnvironment;

        public InstalledRoleProvider(SubsetTypeManager subsetTypeManager, IExchangeServerEnvironment exchangeServerEnvironment)
        {
            AdvancedGuard.CheckValuesNotNull(new { subsetTypeManager, exchangeServerEnvironment });
            _subsetTypeManager = subsetTypeManager;
            _exchangeServerEnvironment = exchangeServerEnvironment;
        }

        public override IInstalledRoleSubset GetPrototype()
        {
            // A new object is made on each call, so a caller that changes it does not affect later
            // calls; each role property is read once here.
            var result = _subsetTypeManager.CreateObject<IInstalledRoleSubset>();
            result.IsHub = _exchangeServerEnvironment.IsHubTransportRoleExist;
            result.IsEdge = _exchangeServerEnvironment.IsEdgeTransportRoleExist;
            result.IsMailbox = _exchangeServerEnvironment.IsMailboxRoleExist;
            return result;
        }
    }
}
