/*
 * Recomputes the VSAPI version from licensing state and the antivirus update issue date, then
 * saves it to configuration. This happens when UpdateVsapiVersion is called directly and also
 * whenever the licensing status provider raises LicensingStatusChanged. Subclasses supply the
 * licensing provider. A non-functional licence gives version 1, and otherwise VersionCalculator
 * derives the version from the stored issue date.
 */
namespace Enterprise.Scanning.Antivirus.Processor
{
    #region Using Directives

    using System;
    using Common;
    using Common.Licensing;
    using Common.Scheduling;
    using Configuration.ClientHolder.Interfaces;
    using Configuration.Subsets.Antivirus;
    using Configuration.Subsets.Updates;
    using Licensing.LicensingStatus;

    #endregion

    public abstract class LicensingAwareVsapiVersionUpdater : IVsapiVersionUpdater
    {
        #region Fields

        private readonly IConfigurationManager _configurationManager;

        #endregion

        #region Constructors

        protected LicensingAwareVsapiVersionUpdater
            (IConfigurationManager configurationManager, ILicensingStatusProvider licensingStatusProvider)
        {
            AdvancedGuard.CheckValuesNotNull(new { configurationManager, licensingStatusProvider });
            // The handler's parameterless signature is used directly as the event handler, so
            // every licensing status change rewrites the version.
            licensingStatusProvider.LicensingStatusChanged += UpdateVsapiVersion;
            _configurationManager = configurationManager;
        }

        #endregion

        #region Implementations

        #region IVsapiVersionUpdater Members

        public void UpdateVsapiVersion()
        {
            // Only Version is changed on the loaded subset before it is saved back.
            IVsapiVersionSettings vsapiSettings = _configurationManager.Load<IVsapiVersionSettings>();
            vsapiSettings.Version = CalculateAntivirusVersion();
            _configurationManager.Save(vsapiSettings);
        }

        #endregion

        #endregion

        #region Others

        public abstract ILicensingProvider GetLicensingProvider();

        protected uint CalculateAntivirusVersion()
        {
            ILicensingProvider provider =
                Guard.GetNotNull(GetLicensingProvider(), () => new ContractViolationException("GetLicensingProvider() return null"));
            // A non-functional licence yields version 1, the same value VersionCalculator returns
            // for a missing issue date.
            if (!provider.GetLicensingStatusInfo().IsFunctional)
            {
                return 1;
            }
            IAntivirusUpdateStatusSubset status = _configurationManager.Load<IAntivirusUpdateStatusSubset>();
            // This can throw when the stored issue date is not UTC or falls before 2000.
            return VersionCalculator.CalculateVersion(status.IssueDate);
        }

        #endregion
    }
}
