/*
 * Issue-date initializer for the antivirus status subset. When the synchronised issue date is
 * null, it also clears the stored record count.
 */
using Enterprise.Common.Logging;
using Enterprise.Common.Threading;
using Enterprise.Configuration.ClientHolder.Interfaces;
using Enterprise.Configuration.Subsets.Updates;

namespace Updater.BusinessRules.SecurityForExchange
{
    public class AntivirusBasesIssueDateInitializer : BasesIssueDateInitializer<IAntivirusUpdateStatusSubset>
    {
        public AntivirusBasesIssueDateInitializer(IConfigurationManager configurationManager, Updater.BusinessRules.Interfaces.IConfigurationContainer configurationContainer, IGuard synchronizingGuard, SynchronizedResource<IUpdaterService1Factory> updaterService1Factory, IComponentLogger componentLogger) : base(configurationManager, configurationContainer, synchronizingGuard, updaterService1Factory, componentLogger)
        {
        }

        protected override void UpdateSubset(IAntivirusUpdateStatusSubset subset)
        {
            // A null date, for example after the update date could not be read, leaves no bases to
            // count, so the old record count is cleared along with it.
            if (subset.IssueDate == null)
            {
                subset.NumberOfRecords = null;
            }
        }
    }
}
